/*
 * Hosts a tab view with a reward master tab, an active voucher tab and an expired voucher tab.
 * Each tab switch dims the page behind a busy indicator, reloads that tab's content, puts the
 * content back in its grid and then hides the indicator. On appearing, guests see the login view's
 * content in place of the rewards. Signed-in users get the original content and fresh view model
 * data, and both voucher lists reload if a different user has signed in since they were last
 * loaded.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.MauiViews.ViewModels;
using PritaVio.MauiViews.Models;
using System.Collections.Generic;
using PritaVio.Models;
using LORDATRO.ContentViews.Login;
using CommunityToolkit.Maui.Behaviors;

namespace LORDATRO.Views.Reward;

public partial class RewardMainPage : ContentPage 
{
    private VoucherListRepository _voucherListRepository = new VoucherListRepository();
    private ObservableCollection<VoucherListView> _ListVoucherListView = new ObservableCollection<VoucherListView>();
    private ObservableCollection<VoucherListView> _ListVoucherListViewExpired = new ObservableCollection<VoucherListView>();
    private ObservableCollection<VoucherListView> _ListCampaignListView = new ObservableCollection<VoucherListView>();
    private ObservableCollection<VoucherListView> _ListCampaignListViewExpired = new ObservableCollection<VoucherListView>();
    private VoucherListView _selectedVoucher;
    RewardViewModel _viewModel;
    private VoucherData _selectedVoucherData;
    private View _originalContent;
    private Login_LordaTro login_LordaTro = new Login_LordaTro ();
    // The Active and Expired lists load for whoever is signed in when they are made.
    private int _shownFor = GlobalVariable.UserLogInID;

    public RewardMainPage()
    {
        InitializeComponent ();
        // The `as` cast leaves this null unless the XAML sets a RewardViewModel as binding
        // context, and OnAppearing calls LoadData on it.
        _viewModel = BindingContext as RewardViewModel;
        tabView_RewardMaster.PropertyChanged += TabView_PropertyChanged;


    }
    #region Event

    private async void TabView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other property changes on the tab view are ignored, so only a selection change triggers
        // a reload.
        if(e.PropertyName == "SelectedItem")
        {
            int selectedIndex = tabView_RewardMaster.SelectedItemIndex;
            await LoadBusyIndicator();
            // Indexes 0, 1 and 2 match the three tabs; any other index only shows and then hides
            // the busy indicator.
            switch(selectedIndex)
            {
                case 0:
                    await rewardMaster.ShowRewardMaster();
                    UpdateChildElement(rewardMaster_Grid, rewardMaster);
                    break;
                case 1:
                    await activeVoucher_MM.GetVoucherItem();
                    UpdateChildElement(activeVoucherGrid, activeVoucher_MM);
                    break;
                case 2:
                    await expiredVoucher_MM.GetVoucherItem();
                    UpdateChildElement(expireVoucherGrid, expiredVoucher_MM);
                    break;
            }
            await OffBusyIndicator();
        }
    }
    #endregion
    /// <summary>
    /// Removing before adding moves the child to the end of the grid's children, so it is drawn
    /// last; a child not yet present is just added.
    /// </summary>
    private void UpdateChildElement(Grid parentGrid, View childElement)
    {
        if(parentGrid.Children.Contains(childElement))
        {
            parentGrid.Children.Remove (childElement);
        }
        parentGrid.Children.Add (childElement);
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        if(_originalContent == null)        // Store the original content when the page appears
        {
            // Captured only once, so the rewards content can be restored after a guest session
            // swapped it out.
            _originalContent = reward_master.Content;
        }
        if(GlobalVariable.IsGuestLogin)
        {
            reward_master.Content = login_LordaTro.Content;
        }
        else
        {
            reward_master.Content = _originalContent;
            _viewModel.LoadData();
            // For example, if the lists were loaded for user 5 and user 7 is now signed in, both
            // lists reload and 7 is recorded, while a return by user 5 skips the reload.
            if (_shownFor != GlobalVariable.UserLogInID)
            {
                _shownFor = GlobalVariable.UserLogInID;
                // These calls are not awaited, so the lists load while the page keeps appearing.
                activeVoucher_MM.GetVoucherItem();
                expiredVoucher_MM.GetVoucherItem();
            }

        }

    }

    #region Local Functions
    /// <summary>
    /// Nothing here is awaited, so the method runs synchronously and returns a completed task.
    /// </summary>
    private async Task OffBusyIndicator()
    {
        gridReward.Opacity = 1;
        busyIndicator.IsRunning = false;
        busyIndicator.IsEnabled = false;
        busyIndicator.IsVisible = false;

    }

    private async Task LoadBusyIndicator()
    {
        // Opacity 0.1 nearly hides the rewards grid while the indicator runs.
        gridReward.Opacity = .1;
        busyIndicator.IsRunning = true;
        busyIndicator.IsEnabled = true;
        busyIndicator.IsVisible = true;
    }
    #endregion
}
