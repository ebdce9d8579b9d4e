/*
 * Code-behind for a MAUI content view whose layout is loaded from XAML when constructed.
 */
namespace PritaVio.MauiViews.ContentViews.Reward;

public partial class VoucherListView : ContentView
{
	public VoucherListView()
	{
		InitializeComponent();
	}

	private void ListCardsCampaign_Tapped(object sender, TappedEventArgs e)
	{

	}

	private void ListCards_Tapped(object sender, TappedEventArgs e)
	{

	}
}
