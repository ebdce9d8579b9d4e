/*
 * Builds a fixed in-memory list of eight product records for a catalog view and decides whether a
 * footer shows based on scroll direction. The constructor fills the list first, then calls
 * CommandInit. ChageFooterVisibility is meant to be called with each new vertical offset. It
 * compares that offset with the one kept from the previous call, so its result depends on the
 * order of calls. Scrolling down hides the footer; scrolling up or not moving shows it.
 */
using PritaVio.Models;
using System.Collections.Generic;
using System.Windows.Input;
using PritaVio.MauiViews.ViewModels.Base;
using System.Collections.ObjectModel;
using PritaVio.MauiViews.Models;
using Microsoft.Maui.Controls;

namespace PritaVio.MauiViews.ViewModels
{
    public class ProductCatalogViewModel: BaseViewModel
    {
        /// <summary>
        /// The backing field is public, so assigning it directly skips OnPropertyChanged and a
        /// bound list keeps the old instance; go through the property to swap the whole collection.
        /// </summary>
        public ObservableCollection<ProductDetail> _AllProductDataList = new ObservableCollection<ProductDetail>();
        public ObservableCollection<ProductDetail> AllProductDataList
        {
            get { return _AllProductDataList; }
            // Notifies only when the whole collection is replaced; Add and Clear on the current
            // instance are reported by ObservableCollection itself.
            set { _AllProductDataList = value; OnPropertyChanged(nameof(AllProductDataList)); }
        }
        /// <summary>
        /// Offset passed on the previous ChageFooterVisibility call; starts at 0, so the first call
        /// with any positive offset counts as scrolling down.
        /// </summary>
        double lastScrollIndex;
        double currentScrollIndex;
        public bool _IsFooterVisible;
        /// <summary>
        /// Set by ChageFooterVisibility; raises a change notification, so a footer bound to it follows.
        /// </summary>
        public bool IsFooterVisible { get => _IsFooterVisible; set => SetProperty(ref _IsFooterVisible, value); }
        public ICommand TapCommand { get; private set; }


        public ProductCatalogViewModel()
        {
            PopulateData();
            CommandInit();
        }
        /// <summary>
        /// Clears before adding, so calling this again rebuilds the same eight entries instead of
        /// appending duplicates.
        /// </summary>
        private void PopulateData()
        {

            AllProductDataList.Clear();
            
            AllProductDataList.Add(new ProductDetail() { Id = 1, Name = "Shoe", BrandName = "Rolex", ImageUrls = new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "shopper.png" });
            // Id 2 is the only entry that sets no ImageUrls, so it keeps whatever ProductDetail
            // starts that property with.
            AllProductDataList.Add(new ProductDetail() { Id = 2, Name = "Shoe", BrandName = "Rolex", Price = "29.90", FeaturedImage2 = "https://shop.example/images/watch-2.jpg" });
            AllProductDataList.Add(new ProductDetail() { Id = 3, Name = "Shoe", BrandName = "Rolex", ImageUrls = new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "shopper.png" });
            AllProductDataList.Add(new ProductDetail() { Id = 4, Name = "Shoe", BrandName = "Rolex",ImageUrls= new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "https://shop.example/images/watch-2.jpg" });
            AllProductDataList.Add(new ProductDetail() { Id = 5, Name = "Shoe",BrandName = "Rolex" ,ImageUrls = new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "https://shop.example/images/watch-2.jpg" });
            AllProductDataList.Add(new ProductDetail() { Id = 6, Name = "Shoe",BrandName = "Rolex", ImageUrls = new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "https://shop.example/images/watch-2.jpg" });
            AllProductDataList.Add(new ProductDetail() { Id = 7, Name = "Shoe",BrandName = "Rolex", ImageUrls = new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "https://shop.example/images/watch-2.jpg" });
            AllProductDataList.Add(new ProductDetail() { Id = 8, Name = "Shoe", BrandName = "Rolex", ImageUrls = new List<string>() { "https://shop.example/images/watch-1.jpg", "https://shop.example/images/watch-2.jpg", "https://shop.example/images/watch-3.jpg" }, Price = "29.90", FeaturedImage2 = "https://shop.example/images/watch-2.jpg" });

        }
        /// <summary>
        /// Trace for offsets 0, 120, 80: 0 &gt; 0 is false, so the footer shows; 120 &gt; 0 hides
        /// it; 80 &gt; 120 is false, so it shows again. An equal offset counts as not scrolling
        /// down.
        /// </summary>
        public void ChageFooterVisibility(double currentY)
        {
            currentScrollIndex = currentY;
            if (currentScrollIndex > lastScrollIndex)
            {
                IsFooterVisible = false;
            }
            else
            {
                IsFooterVisible = true;
            }
            // Kept for the next call; without it every positive offset would be compared with 0
            // and always hide the footer.
            lastScrollIndex = currentScrollIndex;
        }


        private void CommandInit()
        {
          
        }
    }
}
