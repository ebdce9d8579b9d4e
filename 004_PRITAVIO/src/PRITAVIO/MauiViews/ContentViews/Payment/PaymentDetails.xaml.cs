/*
 * Code-behind for a MAUI content view that only builds its XAML-declared layout.
 */
namespace PritaVio.MauiViews.ContentViews.Payment;

public partial class PaymentDetails : ContentView
{
	public PaymentDetails()
	{
		InitializeComponent();
	}
}
