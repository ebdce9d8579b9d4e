using CommunityToolkit.Maui.Views;
using PRITAVIO.Business.Helper;
using PRITAVIO.Business.Model;
using PRITAVIO.Models.Messages;
using PRITAVIO.Models.Voucher;
using PritaVio.MauiControllers;
using PritaVio.MauiControllers.SessionNavigation;
using PritaVio.MauiViews.FontIcons;
using PritaVio.MauiViews.Voucher;
using Mopups.Services;
using System.Net.Http;

namespace LORDATRO.ContentViews.Reward;

public partial class ExpiredVoucher_1 : ContentView
{
    /// <summary>
    /// Code-behind only loads the XAML; ActiveVoucherListView_Expired has no items source set here,
    /// so the list stays empty unless assigned elsewhere.
    /// </summary>
    public ExpiredVoucher_1()
    {
        InitializeComponent();
    }
}
