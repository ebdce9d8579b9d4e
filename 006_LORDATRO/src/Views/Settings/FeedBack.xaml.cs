using PritaVio.Models;

namespace LORDATRO.Views.Settings;

public partial class FeedBack : ContentPage
{
	/// <summary>
	/// Never read in the shown code; the constructor only resets it to false.
	/// </summary>
	private bool isChecked;
    /// <summary>
    /// One flag per topic button; each holds whether that topic is highlighted and is only changed
    /// by its own button's Clicked handler.
    /// </summary>
    private bool _isSelectedProduct = false;
    private bool _isSelectedDelivery = false;
    private bool _isSelectedPromotion = false;
    private bool _isSelectedPrice = false;
    private bool _isSelectedClean = false;
    private bool _isSelectedService = false;
    public FeedBack()
	{
		InitializeComponent();
		isChecked = false;
	}



    /// <summary>
    /// Each tap flips the flag, so a second tap clears the topic. Transparent matches the
    /// FeedBackButton style default, so cleared buttons look untouched.
    /// </summary>
    private void btnProduct_Clicked(object sender, EventArgs e)
    {
        // Toggle the selection
        _isSelectedProduct = !_isSelectedProduct;

        // Change the background color based on the selection
        btnProduct.BackgroundColor = _isSelectedProduct ? Colors.LightGray : Colors.Transparent;
    }
    private void btnDelivery_Clicked(object sender, EventArgs e)
    {
        // Toggle the selection
        _isSelectedDelivery = !_isSelectedDelivery;

        // Change the background color based on the selection
        btnDelivery.BackgroundColor = _isSelectedDelivery ? Colors.LightGray : Colors.Transparent;
    }
    private void btnPromotion_Clicked(object sender, EventArgs e)
    {
        // Toggle the selection
        _isSelectedPromotion = !_isSelectedPromotion;

        // Change the background color based on the selection
        btnPromotion.BackgroundColor = _isSelectedPromotion ? Colors.LightGray : Colors.Transparent;
    }

    private void btnPrice_Clicked(object sender, EventArgs e)
    {
        // Toggle the selection
        _isSelectedPrice = !_isSelectedPrice;

        // Change the background color based on the selection
        btnPrice.BackgroundColor = _isSelectedPrice ? Colors.LightGray : Colors.Transparent;
    }

    private void btnClean_Clicked(object sender, EventArgs e)
    {
        // Toggle the selection
        _isSelectedClean = !_isSelectedClean;

        // Change the background color based on the selection
        btnClean.BackgroundColor = _isSelectedClean ? Colors.LightGray : Colors.Transparent;
    }

    private void btnService_Clicked(object sender, EventArgs e)
    {
        // Toggle the selection
        _isSelectedService = !_isSelectedService;

        // Change the background color based on the selection
        btnService.BackgroundColor = _isSelectedService ? Colors.LightGray : Colors.Transparent;
    }

    /// <summary>
    /// Bound to the close icon row. The pop is not awaited, so the handler returns before the modal
    /// finishes closing. This page must have been pushed modally, or there is nothing to pop.
    /// </summary>
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PopModalAsync();
    }
}
