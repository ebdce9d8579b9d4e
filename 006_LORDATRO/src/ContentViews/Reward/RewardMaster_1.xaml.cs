/*
 * Shows a reward list bound to a view model it creates itself; callers await ShowRewardMaster to
 * load the data, and tapping an item's border pushes a detail page for that voucher.
 */
using PritaVio.MauiViews.Handlers;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.ViewModels;
using LORDATRO;
using LORDATRO.Views.Reward;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORDATRO.ContentViews.Reward;

public partial class RewardMaster_1 : ContentView
{
  VoucherData _selectedObj;

  RewardViewModel _rewardViewModel;

  public event EventHandler RewardTapped;
	public RewardMaster_1()
	{
		InitializeComponent();
    _rewardViewModel = new RewardViewModel();

    this.BindingContext = _rewardViewModel;
    
  }

  public async Task ShowRewardMaster()
  {
    await _rewardViewModel.LoadData();

    // Raises a change notice for BindingContext after loading so bindings re-read the view model.
    OnPropertyChanged("BindingContext");

  }



  private void OnRewardTapped(object sender, EventArgs e)
  {
    // Sends no voucher, so subscribers learn only that a tap happened.
    RewardTapped?.Invoke(this, EventArgs.Empty);
  }


  private void RewardMaster_Tapped(object sender, TappedEventArgs e)
  {
    _selectedObj = null;

    // A sender that is not a Border pushes no page.
    var tappedBorder = sender as Border;

    if (tappedBorder != null) 
    {
       _selectedObj = tappedBorder.BindingContext as VoucherData;

            Navigation.PushAsync(new RewardDetail(_selectedObj));
       

    }


  }
}
