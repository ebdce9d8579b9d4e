/*
 * Builds two bindable lists from the warehouse API when constructed. One list has a tile for each
 * warehouse, and the other has three promotion entries for each warehouse. Two background tasks
 * each fetch the list and fill their own collection on the UI thread, sharing a counter so that
 * IsBusy clears only after both have finished. TapCommand opens a modal page whose type comes from
 * the tapped item.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using PritaVio.Business;
using PritaVio.MauiViews.Models;
using PritaVio.Models;

namespace PritaVio.MauiViews.ViewModels
{
    public partial class ListImageViewModel : ObservableObject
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
        /// Fallback background for tiles whose warehouse has no image.
        /// </summary>
        private string _defaultImage = "https://images.example/stores/default-store.jpeg";

        public ListImageViewModel()
        {
            CreateDashboardItemCollection();
            CommandInit();
        }

        void CreateDashboardItemCollection()
        {
            // Two independent loads run in parallel and each fetches the warehouse list on its
            // own; IsBusy clears when the last of them has finished.
            int loadsRunning = 2;
            // First load: one ListsItem tile for each warehouse.
            Task.Run(async () =>
            {
                // Both tasks set IsBusy to true at start, so the flag is raised however the two
                // tasks interleave.
                IsBusy = true;
                var warehouseList = await new WarehouseRepository().GetListByAPI();
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    // A fresh empty collection is assigned before filling, so a null API result
                    // still leaves an empty list rather than null.
                    ListItems = new ObservableCollection<ListsItem>();
                    if (warehouseList != null)
                    {
                        foreach (var item in warehouseList)
                        {
                            // An empty or null Image falls back to _defaultImage, and ItemCount is
                            // always 5 for every tile.
                            ListItems.Add(new ListsItem
                            {
                                Title = item.ShortName,
                                Description = item.ShortName,
                                BackgroundColor = Color.FromArgb("#7d46c2"),
                                BackgroundImage = String.IsNullOrEmpty(item.Image) == true ? _defaultImage : item.Image,
                                Icon = "\uf2ad",
                                ItemCount = 5,

                            });
                        }
                    }

                    // Both decrements run on the UI thread through Dispatch, so they cannot
                    // interleave: the first to finish takes the counter from 2 to 1 and keeps
                    // IsBusy true, and the second takes it from 1 to 0 and clears it.
                    IsBusy = --loadsRunning > 0;
                });

            });
            // Second load: three fixed promotions for each warehouse, so 4 warehouses give 12
            // ListsItem2 entries, each with that warehouse's ShortName as Description.
            Task.Run(async () =>
            {
                IsBusy = true;
                var warehouseList = await new WarehouseRepository().GetListByAPI();
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    ListItems2 = new ObservableCollection<ListsItem2>();
                    if (warehouseList != null)
                    {
                        foreach (var item in warehouseList)
                        {
                            ListItems2.Add(new ListsItem2
                            {
                                Title = "Buy 1 free 1",
                                BackgroundImage = "m1.jpg",
                                Description = item.ShortName
                            });
                            ListItems2.Add(new ListsItem2
                            {
                                Title = "Get 1 Hour Free on second purchase",
                                BackgroundImage = "m2.jpg",
                                Description = item.ShortName
                            });
                            ListItems2.Add(new ListsItem2
                            {
                                Title = "NewPromotion",
                                BackgroundImage = "m3.jpg",
                                Description = item.ShortName
                            });
                        }
                    }

                    IsBusy = --loadsRunning > 0;
                });

            });

        }


        void CommandInit()
        {
            // The tapped item's TargetType must be a Page type with a public parameterless
            // constructor, otherwise CreateInstance or the cast throws.
            TapCommand = new Command<ListsItem>((item) =>
            {
                // Navigated
                Application.Current.MainPage.Navigation.PushModalAsync((Page)Activator.CreateInstance(item.TargetType));
            });


        }
    }
}
