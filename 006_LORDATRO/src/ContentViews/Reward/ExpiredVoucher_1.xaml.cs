using PritaVio.MauiViews.FontIcons;
using Mopups.Services;
using System.Net.Http;
using PritaVio.Business;
using PritaVio.Common;

namespace LORDATRO.ContentViews.Reward;

public partial class ExpiredVoucher_1 : ContentView
{
    public ExpiredVoucher_1()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Run by RewardMainPage when the Expired tab is chosen: the member's vouchers outside their
    /// validity dates, the exact complement of the Active tab's filter (as in ActiveVoucher_1).
    /// </summary>
    public async Task GetVoucherItem()
    {
        var VoucherListData = await new VoucherListRepository().GetActiveListByMemberIDAPI(GlobalVariable.UserLogInID);
        DateTime currentDate = DateTime.Now;
        ExpiredVoucherListView.ItemsSource = VoucherListData.Where(x => (currentDate < x.ValidFromDate) || (currentDate > x.ValidToDate)).ToList();
    }
}
