/*
 * Page that only loads its compiled XAML layout, with no further logic.
 */
namespace LORDATRO.Views;

using Microsoft.Maui.Controls.Xaml;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Store : ContentPage
{
    public Store()
    {
        this.InitializeComponent();
    }
}
