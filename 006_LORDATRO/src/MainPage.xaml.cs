namespace LORDATRO;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();
    }

    /// <summary>The card and tiles read the member once, when made: they are made anew each time Home shows, so name, points and vouchers are current.</summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        homeViews.Clear();
        homeViews.Add(new ContentViews.loyalty_card_1());
        homeViews.Add(new ContentViews.ProfileBorder2());
    }
}
