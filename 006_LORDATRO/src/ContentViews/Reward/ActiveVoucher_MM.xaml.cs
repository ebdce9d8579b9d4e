/*
 * Loads the logged-in member's vouchers, gives each a display value, keeps only those valid at
 * this moment and binds them to the list. Tapping a voucher fills the bottom sheet with its code
 * (as text and barcode), descriptions and terms, then opens it. GetVoucherItem is started from the
 * constructor and controls the busy overlay itself.
 */
using System.Collections.ObjectModel;
using XGENO8.Maui.Controls;
using PritaVio.MauiViews;
using PritaVio.Common;
using PritaVio.Business;
using PritaVio.Models;
using DevExpress.Maui.Controls;
using PritaVio.MauiViews.Models;
using Mopups.Services;
using Button = Microsoft.Maui.Controls.Button;

namespace LORDATRO.ContentViews.Reward;

public partial class ActiveVoucher_MM : ContentView
{
    public event EventHandler? ActiveVoucherTapped;

    private VoucherListRepository _voucherListRepository = new VoucherListRepository();
    ObservableCollection<VoucherListView> _ListVoucherListView = new ObservableCollection<VoucherListView>();
    ObservableCollection<VoucherListView> _ListVoucherListViewExpired = new ObservableCollection<VoucherListView>();
    ObservableCollection<VoucherListView> _ListCampaignListView = new ObservableCollection<VoucherListView>();
    ObservableCollection<VoucherListView> _ListCampaignListViewExpired = new ObservableCollection<VoucherListView>();
    VoucherData _selectedObj = null!;
    /// <summary>
    /// The voucher whose details the bottom sheet shows; it is cleared on every tap before the new
    /// one is read.
    /// </summary>
    VoucherListView _selectedVoucher = null!;

    public ActiveVoucher_MM()
    {
        InitializeComponent();
        // The returned task is not awaited, so the constructor finishes before the list loads; a
        // failed load is shown by GetVoucherItem itself.
        GetVoucherItem();
    }

    async void VoucherClaim_Tapped(object sender, TappedEventArgs e)
    {
        _selectedVoucher = null;
        // Only a Border sender is handled, and its BindingContext is taken as the tapped list
        // item; any other sender leaves the sheet closed.
        var tappedBorder = sender as Border;
        if (tappedBorder != null)
        {
            _selectedVoucher = tappedBorder.BindingContext as VoucherListView;
            voucher_Barcode!.Value = _selectedVoucher.VoucherCode;
            lblVoucherCode.Text = _selectedVoucher.VoucherCode;
            lblVoucherDesc.Text = _selectedVoucher.Description;
            lblVoucherDesc_Detail.Text = _selectedVoucher.VoucherDescription;
            lblTermAndCondition_Vouchers.Text = _selectedVoucher.TermAndConditions;
            // The sheet opens only after every field is set, so it never shows the previous
            // voucher's details.
            await Voucher_BottomSheet.OpenBottomSheet();
        }
    }

    public async Task GetVoucherItem()
    {
        // Until the end of the method the busy indicator runs and the grid is dimmed to 0.3
        // opacity.
        busyIndicator.IsEnabled = true;
        busyIndicator.IsVisible = true;
        busyIndicator.IsRunning = true;
        Grid_ActiveVoucher_MM.Opacity = 0.3;

        List<VoucherListView> voucherList;
        try
        {
            voucherList = await this._voucherListRepository.GetActiveListByMemberIDAPI(GlobalVariable.UserLogInID);
        }
        catch (Exception)
        {
            // A failed request leaves the list empty and says so; the loading screen still clears below.
            voucherList = new List<VoucherListView>();
            await Application.Current.MainPage.DisplayAlert("Error", "Unable to load your vouchers. Please try again.", "OK");
        }



        // A Percentage value type gets " %" after the two-decimal text; every other type gets "RM"
        // before it.
        foreach (var item in voucherList)
        {
            if (item.ValueType == (int)VoucherMasterEnum.ValueType.Percentage)
            {
                item.StringValue = DataFormat.DecimalToText(item.Value, 2) + " %";
            }
            else
            {
                item.StringValue = "RM" + DataFormat.DecimalToText(item.Value, 2);
            }

        }

        // Both bounds are inclusive and compared with the current local time, so a ValidToDate
        // with no time part drops the voucher from the start of that day.
        DateTime currentDate = DateTime.Now;
        // A new collection replaces the old one, which is why ItemsSource is assigned again below.
        _ListVoucherListView = new ObservableCollection<VoucherListView>(voucherList
       .Where(x => currentDate >= x.ValidFromDate && currentDate <= x.ValidToDate)
       .ToList());

        ActiveVoucherListView.ItemsSource = _ListVoucherListView;

        // Hide Loading Screen
        busyIndicator.IsRunning = false;
        busyIndicator.IsVisible = false;
        busyIndicator.IsEnabled = false;
        Grid_ActiveVoucher_MM.Opacity = 1;
    }
}
