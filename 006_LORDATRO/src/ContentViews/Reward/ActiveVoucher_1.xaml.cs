/*
 * Loads the logged-in member's vouchers and campaigns from the repository and shows the vouchers
 * that are valid at the current moment in ActiveVoucherListView. The constructor starts
 * GetVoucherItem, which fetches both lists for GlobalVariable.UserLogInID. It replaces an empty
 * list with a single placeholder item and fills text fields on each campaign item. It then builds
 * collections by comparing the current time against each voucher's validity window and binds the
 * in-window set as the list view's ItemsSource.
 */
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace LORDATRO.ContentViews.Reward;

public partial class ActiveVoucher_1 : ContentView
{
    /// <summary>
    /// Repository used for both API calls in GetVoucherItem.
    /// </summary>
    VoucherListRepository _voucherListRepository = new VoucherListRepository();

    /// <summary>
    /// Reassigned inside GetVoucherItem, so the instance created here is replaced once loading
    /// finishes.
    /// </summary>
    ObservableCollection<VoucherListView> _ListVoucherListView = new ObservableCollection<VoucherListView>();

    public ActiveVoucher_1()
    {
        InitializeComponent();


        // The returned task is not awaited, so the constructor returns before the data arrives and
        // the list view fills in later.
        GetVoucherItem();

    }

    private async Task GetVoucherItem()
    {
        // The two requests run one after the other, both keyed by the same member ID.
        var VoucherListData = await _voucherListRepository.GetActiveListByMemberIDAPI(GlobalVariable.UserLogInID);
        var CampaignListData = await _voucherListRepository.GetOngoingListByMemberIDAPI(GlobalVariable.UserLogInID);

        // With no vouchers, the list view gets a template that draws an image and a message
        // instead of voucher fields.
        if (!VoucherListData.Any())
        {
            //EmptyView look
            DataTemplate template = new DataTemplate(() =>
            {
                // Create a new Grid for the DataTemplate
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto }, // Image
                        new RowDefinition { Height = new GridLength(100) } // Label
                    },
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                // Create and add the Image to the first row
                var image = new Image
                {
                    Source = "empty_view.jpg",
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 300,
                    WidthRequest = 300
                };
                grid.Children.Add(image);
                Grid.SetRow(image, 0);
                Grid.SetColumn(image, 0);

                // Create and add the Label to the second row
                var label = new Label
                {
                    Text = "No Voucher available.",
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                grid.Children.Add(label);
                Grid.SetRow(label, 1);
                Grid.SetColumn(label, 0);

                // Wrap the Grid in a ContentView
                return new ContentView { Content = grid };
            });

            //Assign into CollectionView
            VoucherListData = new List<VoucherListView> { new VoucherListView { ValidFromDate = DateTime.MinValue, ValidToDate = DateTime.MaxValue } };
            ActiveVoucherListView.ItemTemplate = template;
        }

        // The same empty-view layout is built for campaigns, with a campaign-specific message.
        if (!CampaignListData.Any())
        {
            //EmptyView look
            DataTemplate template = new DataTemplate(() =>
            {
                // Create a new Grid for the DataTemplate
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto }, // Image
                        new RowDefinition { Height = new GridLength(100) } // Label
                    },
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                // Create and add the Image to the first row
                var image = new Image
                {
                    Source = "empty_view.jpg",
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 300,
                    WidthRequest = 300
                };
                grid.Children.Add(image);
                Grid.SetRow(image, 0);
                Grid.SetColumn(image, 0);

                // Create and add the Label to the second row
                var label = new Label
                {
                    Text = "No Campaign available.",
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                grid.Children.Add(label);
                Grid.SetRow(label, 1);
                Grid.SetColumn(label, 0);

                // Wrap the Grid in a ContentView
                return new ContentView { Content = grid };
            });

            // A single default item stands in for the empty campaign list, so the loop below still
            // runs once.
            CampaignListData = new List<VoucherListView> { new VoucherListView() };
        }

        foreach (var voucherItem in CampaignListData)
        {
            // Copies three numeric references into text fields, each passed to
            // DataFormat.DecimalToText with 0 as the second argument: QtyReference3 becomes the
            // target balance, QtyReference the target quantity and QtyReference2 the sold
            // quantity.
            voucherItem.campaingTargetBalance = DataFormat.DecimalToText(voucherItem.QtyReference3, 0);
            voucherItem.campaingTargetQty = DataFormat.DecimalToText(voucherItem.QtyReference, 0);
            voucherItem.campaingSoldQty = DataFormat.DecimalToText(voucherItem.QtyReference2, 0);
        }

        //For Active
        DateTime currentDate = DateTime.Now;

        // Both bounds are inclusive and compared against DateTime.Now including its time of day. A
        // voucher whose ValidToDate is midnight therefore drops out once that instant passes.
        _ListVoucherListView =       new ObservableCollection<VoucherListView>
               (
               VoucherListData.Where(x => currentDate >= x.ValidFromDate && currentDate <= x.ValidToDate)                             
                 .ToList()
               );

        ActiveVoucherListView.ItemsSource = _ListVoucherListView;

        // Takes the complement of the earlier filter, the vouchers not yet started or already
        // expired. It uses the same currentDate, so each voucher lands in exactly one of the two
        // sets.
        _ListVoucherListView = new ObservableCollection<VoucherListView>
               (
               VoucherListData.Where(x => (currentDate < x.ValidFromDate) || (currentDate > x.ValidToDate))
                 .ToList()
               );
    }

}
