/*
 * Shows the logged-in member's available points and how many of their vouchers are valid right
 * now. The constructor starts two async loads that run on their own without being awaited, so each
 * label fills in only when its API call returns.
 */
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;
using System.Collections.ObjectModel;

namespace LORDATRO.ContentViews;

public partial class ProfileBorder2 : ContentView
{
    MemberRepository _memberRepository = new MemberRepository();
    VoucherListRepository _voucherListRepository = new VoucherListRepository();
    ObservableCollection<VoucherListView> _ListVoucherListView = new ObservableCollection<VoucherListView>();


    public ProfileBorder2()
	{
		InitializeComponent();

        ShowMemberInfo();
        GetVoucherCount();
    }

    private async void ShowMemberInfo()
    {
        var memberInfo = await _memberRepository.GetMemberByIDAPI(GlobalVariable.UserLogInID);

        // With no member returned, the points label keeps its current text.
        if (memberInfo != null)
        {
            lblMemberPoint.Text = DataFormat.DecimalToText(memberInfo.TotalAvailablePoint, 0);
        }
    }

    private async void GetVoucherCount()
    {
        var _ListVoucherList = await _voucherListRepository.GetActiveListByMemberIDAPI(GlobalVariable.UserLogInID);
        // One timestamp is read so every voucher is checked against the same moment.
        var currentDate = DateTime.Now;

        // Both date bounds are inclusive, so a voucher whose ValidToDate equals currentDate still
        // counts.
        _ListVoucherListView = new ObservableCollection<VoucherListView>(_ListVoucherList
        .Where(x => currentDate >= x.ValidFromDate && currentDate <= x.ValidToDate) // Filter by Active Date
        .ToList());

        lblVoucherCount.Text = _ListVoucherListView.Count.ToString();
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
    }
}
