/*
 * Shows a member's code as a QR barcode in a popup, filled once from the member passed to the
 * constructor.
 */
using Mopups.Animations;
using PritaVio.Business;
using PritaVio.Models;
using Syncfusion.Maui.Barcode;

namespace PritaVio.MauiViews.Popup;

public partial class QrPopUp : Mopups.Pages.PopupPage
{
    MemberRepository _memberRepository = new MemberRepository();

    MemberInfo _memberInfo;
    public QrPopUp(MemberInfo memberInfo)
    {
        InitializeComponent();
        _memberInfo = memberInfo;

        // Runs after InitializeComponent, which creates sfBarcodeQR.
        ShowMemberInfo();
    }

    private async void ShowMemberInfo() 
    {
        // A null member leaves the barcode value unchanged.
        if (_memberInfo != null)
        {
            sfBarcodeQR.Value = _memberInfo.Code;
        }
    }
}
