/*
 * Code-behind for a popup page built on BasePopupPage, whose button handler awaits
 * PopupAction.ClosePopup.
 */
using PritaVio.MauiViews.Actions;
using PritaVio.MauiViews.Controls;
using System.ComponentModel.DataAnnotations;
using Syncfusion.Maui.DataForm;

namespace PritaVio.MauiViews.Actions;

public partial class ActionSuccessPopup:BasePopupPage
{

	public ActionSuccessPopup()
	{
		InitializeComponent();
	}

    /// <summary>
    /// Async void matches the event-handler signature, so the sender cannot await it.
    /// </summary>
    async private void GoBack_Clicked(object sender, EventArgs e)
    {
        await PopupAction.ClosePopup();
    }

}
