/*
 * Loads bookable options for a warehouse, party size and date in one of two modes, and the
 * constructor used chooses the mode. The three-argument form fetches time-slot strings into
 * TimeSlotModels. The four-argument form fetches the hour menu for a date and time into
 * RoomSlotModels. Each load runs on a worker task, waits 500 ms, and then builds and publishes the
 * collection on the UI thread. Tap commands record a chosen slot or keep exactly one room-hour
 * item selected. The parameterless constructor loads nothing and creates no commands.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using PritaVio.MauiViews.ViewModels.Base;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using PritaVio.MauiViews.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Linq;
using PritaVio.Business;
using PritaVio.Common;

namespace PritaVio.MauiViews.ViewModels
{
    public partial class TimeSlotViewModel : ObservableObject
    {
        [ObservableProperty]
        bool _isBusy;

        /// <summary>
        /// These three values are set only by the constructors and are passed unchanged to each
        /// repository call.
        /// </summary>
        int _warehouseID;
        int _totalPax;
        /// <summary>
        /// The DateTime.Now default only matters for the parameterless constructor, which makes no
        /// repository call.
        /// </summary>
        DateTime _bookingDate = DateTime.Now;
       
        [ObservableProperty]
        ObservableCollection<TimeSlotModel> _timeSlotModels;

        [ObservableProperty]
        ObservableCollection<TimeSlotModel> _roomSlotModels;

        /// <summary>
        /// Staging collection filled inside the dispatched block and then copied into
        /// TimeSlotModels.
        /// </summary>
        public ObservableCollection<TimeSlotModel> BookingSlot;

        public ICommand TapCommand { get; private set; }
        public ICommand TapCommand2 { get; private set; }

        public ObservableCollection<TimeSlotModel> BookingSlots { get; private set; }
        public ObservableCollection<TimeSlotModel> RoomHourSlots { get; private set; }
        public ObservableCollection<TimeSlotModel> RoomSlot { get; private set; }
        public string TimeSlotSelected { get; private set; }

        public TimeSlotViewModel()
        {
           
        }

        public TimeSlotViewModel(int warehouseID, int totalPax, DateTime bookingDate)
        {
            _warehouseID = warehouseID;
            _totalPax = totalPax;
            _bookingDate = bookingDate;

            CreateDashboardItemCollection_Slot_New();
          
            CommandInit();
        }

        /// <summary>
        /// TimeSpan.Parse throws on text it cannot read, so a bad timeSlotSelected fails the
        /// constructor before anything loads. Example: "14:30" on any bookingDate gives that day at
        /// 14:30.
        /// </summary>
        public TimeSlotViewModel(int warehouseID, int totalPax, DateTime bookingDate, string timeSlotSelected)
        {
            _warehouseID = warehouseID;
            _totalPax = totalPax;
            // Adds to the day of bookingDate, so any time already on it is dropped.
            _bookingDate = bookingDate.Date.Add(TimeSpan.Parse(timeSlotSelected));

            CreateDashboardItemCollection_RoomHours_new();
          
            CommandInit();
        }

        public void CreateDashboardItemCollection_Slot_New()
        {
            Task.Run(async () =>
            {
                // IsBusy is set true on the worker thread but cleared inside the dispatched block,
                // so it stays true for the API call and the delay.
                IsBusy = true;
                List<string> listTimeSlot = await new BookingRepository().GetBookingTimeSlotListByWarehousePaxDateByAPI(_warehouseID, _totalPax, _bookingDate);
                await Task.Delay(500);
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    BookingSlot = new ObservableCollection<TimeSlotModel>();
                    // A null result from the API leaves an empty collection rather than a null
                    // one.
                    if (listTimeSlot != null)
                    {
                        foreach (string slot in listTimeSlot)
                        {
                            BookingSlot.Add(new TimeSlotModel() { Slot = slot });
                        }
                    }
                    IsBusy = false;
                    // The ObservableCollection constructor copies the items, so later additions to
                    // BookingSlot do not reach the bound collection.
                    TimeSlotModels = new ObservableCollection<TimeSlotModel>(BookingSlot);
                });
            });
        }
      
        private void CreateDashboardItemCollection_RoomHours_new()
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                List<PritaVio.Models.BookingRoomTypeMenu> listRoomHours = await new BookingRepository().GetHourMenuByAPI(_warehouseID, _totalPax, _bookingDate);
                await Task.Delay(500);
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    RoomHourSlots = new ObservableCollection<TimeSlotModel>();

                    // Only the first room type's HourMenuList is turned into slots; any further
                    // room types returned are ignored.
                    if (listRoomHours != null && listRoomHours.Count > 0)
                    {
                        PritaVio.Models.BookingRoomTypeMenu roomMenu = listRoomHours.FirstOrDefault();
                        foreach (PritaVio.Models.BookingHourMenuView hourMenu in roomMenu.HourMenuList)
                        {
                            // The price strings get an "RM " prefix for display, while RoomPrice
                            // keeps the raw SellingPrice. SubmasterId and Description come from
                            // the room menu, so every hour item repeats them.
                            RoomHourSlots.Add(new TimeSlotModel() 
                            { 
                                StockMasterUOMID = hourMenu.StockMasterUOMID, 
                                MenuCaption = hourMenu.MenuCaption , 
                                Hours = hourMenu.RoomSingMinute.ToString(), 
                                RoomPriceShow = "RM " + DataFormat.DecimalToText(hourMenu.SellingPrice, 2),
                                AmountIncludeTaxAndServiceCharge = "RM " + DataFormat.DecimalToText(hourMenu.AmountIncludeTaxAndServiceCharge, 2),
                                RoomPrice = hourMenu.SellingPrice,
                                SubmasterId = roomMenu.SubmasterId,
                                Description = roomMenu.Description,
                                Description3 = hourMenu.Description3
                            });
                        }
                    }

                    IsBusy = false;
                    // The new collection holds the same TimeSlotModel objects as RoomHourSlots, so
                    // TapCommand2 changing IsSelected on RoomHourSlots also changes the displayed
                    // items.
                    RoomSlotModels = new ObservableCollection<TimeSlotModel>(RoomHourSlots);
                });
            });
        }


        /// <summary>
        /// Runs right after the load task is started and before its data arrives, so the commands
        /// exist while the lists are still empty.
        /// </summary>
        private void CommandInit()
        {
            TapCommand = new Command<TimeSlotModel>((TimeSlotModel item) =>
            {
                // Records the tapped item's Slot, the only field set when building time slots.
                TimeSlotSelected = item.Slot;
            });

            TapCommand2 = new Command<TimeSlotModel>((TimeSlotModel currentSelect) =>
            {
                // Clears every item and then marks the tapped one, giving single selection.
                // Example: tapping the second item after the first leaves only the second
                // selected.
                RoomHourSlots.ToList().ForEach(f=>f.IsSelected = false);
                currentSelect.IsSelected = true;
              });
        }

    }
}
