/*
 * On construction, fetches the logged-in member's booking summaries on a background task, keeps
 * only those still on booking, and maps each to a VoucherData card with formatted dates and times.
 * The bindable collection is then replaced on the UI thread, and IsBusy brackets the whole load.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;
using PritaVio.MauiViews.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
namespace PritaVio.MauiViews.ViewModels
{
    public partial class BookingViewModel : ObservableObject
    {
        [ObservableProperty]
        private bool isBusy;

        [ObservableProperty]
        private ObservableCollection<VoucherData> dashboardItems;
        [ObservableProperty]
        private ObservableCollection<VoucherData> dashboardItems2nd;

        /// <summary>
        /// Used by LoadData to fetch the booking summaries for GlobalVariable.UserLogInID.
        /// </summary>
        public BookingRepository bookingRepository = new BookingRepository();
        public BookingViewModel()
        {
            // The load is not awaited, so construction returns at once and DashboardItems stays
            // null until the dispatched callback assigns it.
            LoadData();
        }
        void LoadData()
        {
            // Task.Run moves the API call off the calling thread so the constructor does not block
            // on the network.
            Task.Run(async () =>
            {
                IsBusy = true;
                var resultList = await bookingRepository.GetBookingSummaryListByMemberIDByAPI(GlobalVariable.UserLogInID);
                // The cards are built inside Dispatch so the bound collection is created and
                // assigned on the UI thread.
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    var bookingItems = new List<VoucherData>();

                    // A null result still falls through to assign an empty collection and clear
                    // IsBusy, so the busy state never sticks.
                    if (resultList != null)
                    {
                        // Only summaries whose DocumentStatusID equals
                        // DocumentStatusEnum.OnBooking become cards; for example, 5 results with 2
                        // on booking give 2 cards.
                        foreach (var item in resultList.Where(x=>x.DocumentStatusID == (int)DocumentStatusEnum.OnBooking))
                        {
                            // BookingDateTime is formatted directly, while the check-in and
                            // check-out values go through Convert.ToDateTime first; each date and
                            // time is turned into display text through DataFormat.
                            var itemobj = new VoucherData
                            {
                                Id = item.ID,
                                obj = item,
                                Title = item.BookingNo,
                                Subtitle = item.RoomTypeDesc,
                                TotalPax = item.TotalPax.ToString(),
                                BookingDate= DataFormat.DateToFormatddmmyyyy(item.BookingDateTime),
                                CheckOutDate=DataFormat.DateToFormatddmmyyyy(Convert.ToDateTime(item.CheckOutDateTime)),
                                CheckInDate=DataFormat.DateToFormatddmmyyyy(Convert.ToDateTime(item.CheckInDateTime)),
                                CheckOutTime=DataFormat.TimeHHmmss(Convert.ToDateTime(item.CheckOutDateTime)),
                                CheckInTime= DataFormat.TimeHHmmss(Convert.ToDateTime(item.CheckInDateTime)),
                            };

                            bookingItems.Add(itemobj);
                        }
                    }

                    // Assigning a whole new collection raises one property change instead of one
                    // notification for each added item.
                    DashboardItems = new ObservableCollection<VoucherData>(bookingItems);
                    IsBusy = false;
                });


            });
        }
    }
}
