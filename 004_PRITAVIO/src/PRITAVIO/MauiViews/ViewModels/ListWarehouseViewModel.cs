/*
 * Takes the user's coordinates, fetches the warehouse list once on a background task, and keeps
 * only warehouses that have an image. Each kept warehouse gets a great-circle distance from the
 * user, computed by CalculateDistance, and is mapped to a ListsItem with address, contact and
 * business-hours details. On the UI thread, the list is sorted nearest first before IsBusy is
 * cleared.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using PritaVio.Business;
using PritaVio.Models;
using PritaVio.MauiViews.Models;

namespace PritaVio.MauiViews.ViewModels
{
    public partial class ListWarehouseViewModel : ObservableObject
    {
        public ObservableCollection<ListsItem> items;
        public ObservableCollection<ListsItem2> items_highlight;

        [ObservableProperty]
        private bool isBusy;

        [ObservableProperty]
        private ObservableCollection<ListsItem> listItems;
              
        [ObservableProperty]
        private ObservableCollection<ListsItem2> listItems2;

        public ICommand TapCommand { get; private set; }

        public WarehouseRepository warehouseRepository = new WarehouseRepository();

        /// <summary>
        /// Fallback image URL used by the tile mapping.
        /// </summary>
        readonly string _defaultImage = "https://images.example/stores/default-store.jpeg";
        
        /// <summary>
        /// The coordinates are in decimal degrees, since CalculateDistance converts them to
        /// radians. Loading starts here without being awaited, so ListItems is null until the
        /// dispatched callback runs.
        /// </summary>
        public ListWarehouseViewModel( double myLatitude, double myLongitude)
        {
            CreateDashboardItemCollection(myLatitude, myLongitude);
        }

        void CreateDashboardItemCollection(double myLatitude, double myLongitude)
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                var warehouseList = await new WarehouseRepository().GetListByAPI();
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    // The collection is assigned empty first, so a null API result leaves an
                    // empty, unsorted list.
                    ListItems = new ObservableCollection<ListsItem>();
                    if (warehouseList != null)
                    {
                        foreach (var item in warehouseList)
                        {
                            // Warehouses with no image are skipped entirely and never appear in
                            // the list or the sort.
                            if(string.IsNullOrEmpty(item.Image) == false )
                            {
                                // The warehouse's latitude and longitude are text, so they are
                                // converted with TextToDouble. The distance is stored on the
                                // warehouse record and then copied into the tile.
                                item.Distance = CalculateDistance(myLatitude, myLongitude, Common.DataFormat.TextToDouble(item.Latitude), Common.DataFormat.TextToDouble(item.Longitude));

                                ListItems.Add(new ListsItem
                                {
                                    Title = item.Name,
                                    Description = item.ShortName,
                                    BackgroundColor = Color.FromArgb("#7d46c2"),
                                    BackgroundImage = String.IsNullOrEmpty(item.Image) == true ? _defaultImage : item.Image,
                                    Icon = "\uf2ad",
                                    ItemCount = 5,
                                    BusinessStart = item.BusinessHoursFrom,
                                    BusinessEnd = item.BusinessHoursTo,
                                    Longitude = Common.DataFormat.TextToDouble(item.Longitude),
                                    Latitude = Common.DataFormat.TextToDouble(item.Latitude),
                                    Distance = item.Distance,
                                    Address = item.Address,
                                    Address2 = item.Address2,
                                    Address3 = item.Address3,
                                    Address4 = item.Address4,
                                    Address5 = item.Address5,
                                    BusinessPhone = item.BusinessPhone,
                                    EmailAddress = item.EmailAddress,

                                });
                            }
                        }
                        // OrderBy is stable, so warehouses at equal distance keep their API order;
                        // the sorted copy replaces the collection in one assignment.
                        ListItems = new ObservableCollection<ListsItem>(ListItems.OrderBy(x=>x.Distance).ToList());
                    }

                    // Cleared only after the sorted list is published, on the UI thread.
                    IsBusy = false;
                });

            });

        }

        /// <summary>
        /// Haversine great-circle distance between two points given in degrees, returned in
        /// kilometres and rounded to two decimals.
        /// </summary>
        public double CalculateDistance(double myLatitude, double myLongitude, double itemLatitude, double itemLongitude)
        {
            // Earth's mean radius in kilometres, which sets the unit of the result.
            int R = 6371; 

            // Multiplying by PI/180 converts the coordinate differences from degrees to radians.
            double dLat = ((Math.PI / 180) * (itemLatitude- myLatitude));
            double dLon = ((Math.PI / 180) * (itemLongitude - myLongitude));
            // Worked example: from (0,0) to (0,1), dLat is 0 and dLon is about 0.0174533, so a is
            // sin²(0.0087266), about 7.615e-5.
            double a =
                 Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                 Math.Cos((Math.PI/180)* myLatitude) * Math.Cos((Math.PI / 180) * itemLatitude) *
                 Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // c is the central angle in radians. Continuing the example, c is about 0.0174533, and
            // 6371 × c is about 111.195, which rounds to 111.19 km.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            
            // The result is rounded to two decimals, so 12.784 becomes 12.78.
            return  Math.Round((R * c),2) ; 
        }

    }
}
