/*
 * Shows one booking's receipt as a popup: the constructor copies the booking summary into labels
 * and a QR code, and the close button dismisses the popup.
 */
using PritaVio.Common;
using PritaVio.Models;
using Mopups.Pages;

namespace PritaVio.MauiViews.Popup;

public partial class Receipt_popup : PopupPage
{
    private BookingSummaryView _bookingSummaryView;
    public Receipt_popup(BookingSummaryView bookingSummaryView)
    {
        InitializeComponent();

        _bookingSummaryView = bookingSummaryView;
        lblAmount.Text = DataFormat.DecimalToText(bookingSummaryView.TotalAmt, 2);
        lblBookingNo.Text = bookingSummaryView.BookingNo;
        // Check-in and check-out times are read through Value, so both must be set or construction
        // throws.
        lblCheckInDate.Text = bookingSummaryView.CheckInDateTime.Value.ToString("dd MMM yyyy");
        lblTimeStart.Text = bookingSummaryView.CheckInDateTime.Value.ToString("HH:mm");
        lblTimeEnd.Text = bookingSummaryView.CheckOutDateTime.Value.ToString("HH:mm");
        // For example, 90 minutes shows as "90 Mins".
        lblBookingTime.Text = bookingSummaryView.TotalMinutes.ToString() + " Mins";
        lblRoomCategory.Text = bookingSummaryView.RoomTypeDesc;
        lblOutlet.Text = bookingSummaryView.WarehouseShortName;
        // The QR code encodes the booking number shown above.
        sfBarcodeQR.Value = bookingSummaryView.BookingNo;
    }

    private async void btnClose_Clicked(object sender, EventArgs e) => await Controls.PopupAction.ClosePopup();
}
