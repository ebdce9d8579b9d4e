using Mopups.Animations;
using PritaVio.Models;
using Syncfusion.Maui.Barcode;

namespace PritaVio.MauiViews.Popup;

public partial class LoadingPopup : Mopups.Pages.PopupPage
{
    /// <summary>
    /// The animation's container LoginloadingCV starts hidden, so nothing animates until it is made
    /// visible.
    /// </summary>
    public LoadingPopup()
    {
        InitializeComponent();
    }
}
