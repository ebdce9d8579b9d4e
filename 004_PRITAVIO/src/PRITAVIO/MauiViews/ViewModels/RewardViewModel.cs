/*
 * Loads redeemable vouchers from a repository and turns each into a display record with formatted
 * dates, amounts and points. It then sorts them newest first and publishes them as a new
 * collection on the UI thread. The repository calls run on the calling context after a 500 ms
 * delay. Only the mapping and the assignment are dispatched. The constructor starts LoadData
 * without awaiting it. Refresh empties the list, reloads and clears IsRefreshing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PritaVio.MauiViews.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using PritaVio.Business;
using PritaVio.Models;
using PritaVio.Common;

namespace PritaVio.MauiViews.ViewModels
{
    public partial class RewardViewModel:ObservableObject
    {
        [ObservableProperty]
        bool isRefreshing;

        [ObservableProperty]
        bool _isBusy;

        [ObservableProperty]
        ObservableCollection<VoucherData> _rewardItems;

        VoucherData _selectedItem;

        public VoucherMasterRepository voucherMasterRepository = new VoucherMasterRepository();
        public VoucherMasterOptionRepository voucherMasterOptionRepository = new VoucherMasterOptionRepository();
        

        public RewardViewModel()
        {
            LoadData();
        }


        /// <summary>
        /// The toolkit generates RefreshCommand from this method. Because LoadData returns once its
        /// block is queued on the dispatcher, IsRefreshing can turn false before RewardItems is
        /// filled again.
        /// </summary>
        [RelayCommand]
        public async void Refresh()
        {
            IsRefreshing = true;
            // Clears the bound list right away, so stale vouchers vanish while the reload runs.
            RewardItems = null;
            await LoadData();
            IsRefreshing = false;
        }

        public async Task LoadData()
        {
            IsBusy = true;

            await Task.Delay(500);

            List<VoucherMasterInfo> voucherList = await voucherMasterRepository.GetForMemberAppsRedemptionListAPI();

            // Awaited before the mapping is dispatched, so this call finishes before any
            // VoucherData is built.
            await voucherMasterOptionRepository.GetAllImageUrlList();

            Application.Current.Dispatcher.Dispatch(() =>
            {
                List<VoucherData> DataList = new List<VoucherData>();

                // A null voucher list still produces an empty collection below, never a null
                // RewardItems.
                if (voucherList != null)
                {
                    foreach (VoucherMasterInfo voucher in voucherList)
                    {
                       // VoucherAmount and ValueTypeDescription set here are always overwritten by
                       // the branch below.
                       VoucherData data = new VoucherData
                        {
                           Id = voucher.ID,
                           CheckInDate = DataFormat.DateToFormatddmmyyyy(voucher.CreationDate),
                           Title = voucher.Description,
                           BrandName = voucher.BrandName,
                           VoucherDescription = voucher.VoucherDescription,
                           VoucherCode = voucher.Code,
                           VoucherAmount = DataFormat.DecimalToText(voucher.Value, 2), 
                           TermAndConditions = voucher.TermAndConditions,
                           VoucherMasterImageURL = voucher.VoucherMasterImageURL,
                           PointRedeem = " " + DataFormat.DecimalToText(voucher.RedeemValue, 0) + " pts",
                           ValueTypeDescription = "Fixed Amount"
                        };

                        // A percentage voucher gets a "% Discount" suffix; any other ValueType is
                        // shown as a fixed amount with an "RM" prefix.
                        if (voucher.ValueType == (int)VoucherMasterEnum.ValueType.Percentage)
                        {
                            // Percentage
                            data.VoucherAmount = DataFormat.DecimalToText(voucher.Value, 2) + " % Discount";
                            data.ValueTypeDescription = "Percentage";
                        }
                        else
                        {
                            data.VoucherAmount = "RM" + DataFormat.DecimalToText(voucher.Value, 2);
                            data.ValueTypeDescription = "Fixed Amount";
                        }

                        DataList.Add(data);
                    }

                    // Sorts on the date read back from its dd/mm/yyyy text, newest first.
                    DataList = DataList.OrderByDescending(v => DateTime.ParseExact(v.CheckInDate, "dd/MM/yyyy", null)).ToList();
                }

                // The sort above uses ParseExact, which throws if CheckInDate does not match
                // dd/MM/yyyy, so it relies on DateToFormatddmmyyyy producing exactly that pattern.
                RewardItems = new ObservableCollection<VoucherData>(DataList);

                IsBusy = false;
            });
        }
    }
}
