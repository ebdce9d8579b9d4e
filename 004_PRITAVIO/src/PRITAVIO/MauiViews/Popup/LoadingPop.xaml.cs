using Mopups.Animations;
using PritaVio.Models;
using Syncfusion.Maui.Barcode;

namespace PritaVio.MauiViews.Popup;

public partial class LoadingPopup : Mopups.Pages.PopupPage
{
    /// <summary>
    /// Shows the loading animation (LoginloadingCV) while the popup is open.
    /// </summary>
    public LoadingPopup()
    {
        InitializeComponent();
    }
}
