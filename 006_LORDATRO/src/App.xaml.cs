/*
 * Starts the app with its components loaded and opens one window that shows AppShell.
 */
namespace LORDATRO;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
    }

    protected override Window CreateWindow(IActivationState? activationState)
    {
        return new Window(new AppShell());
    }
}
