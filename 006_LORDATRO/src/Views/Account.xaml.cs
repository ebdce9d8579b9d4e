namespace LORDATRO.Views;

public partial class Account : ContentPage
{
    public Account()
    {
        InitializeComponent();
    }
}
