using PritaVio.MauiViews.FontIcons;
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
