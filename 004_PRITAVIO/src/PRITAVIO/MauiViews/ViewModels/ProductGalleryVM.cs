/*
 * Fills an observable collection with five fixed gallery entries when the view model is created,
 * for a view to bind to. All entries share the same SliderName, Picture, SectionColor and desc
 * text. They differ only in Title and BackgroundImage, and the last two share one image.
 */
using PritaVio.MauiViews.Models;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;

namespace PritaVio.MauiViews.ViewModels
{
    public class ProductGalleryVM
    {
        /// <summary>
        /// A plain auto-property on a class with no change notification, so assigning a new
        /// collection is not seen by existing bindings; only changes inside the collection are.
        /// </summary>
        public ObservableCollection<ProductGallery> productGalleries { get; set; }
        public ProductGalleryVM()
        {
            // Color.FromRgba parses the hex string for each entry, and all five use the same
            // colour.
            productGalleries = new ObservableCollection<ProductGallery>
            {
            new ProductGallery() { SliderName= "Lena", Picture="Moodle" , Title="Hot Sales" , SectionColor= Color.FromRgba( "#ff647e"),BackgroundImage="https://banners.example/hot-sales.jpg",desc="New Stock all avalable "},             
            new ProductGallery() { SliderName= "Lena", Picture="Moodle", Title="New Promotion", SectionColor= Color.FromRgba( "#ff647e"),BackgroundImage="https://banners.example/new-promotion.jpg",desc="New Stock all avalable " },
            new ProductGallery() { SliderName= "Lena", Picture="Moodle", Title="Under RM10" , SectionColor= Color.FromRgba( "#ff647e"),BackgroundImage="https://banners.example/under-10.jpg",desc="New Stock all avalable " },
             new ProductGallery() { SliderName= "Lena", Picture="Moodle", Title="Limited" , SectionColor= Color.FromRgba( "#ff647e"),BackgroundImage="https://banners.example/limited.webp",desc="New Stock all avalable "},  
              new ProductGallery() { SliderName= "Lena", Picture="Moodle", Title="NewPromotion" , SectionColor= Color.FromRgba( "#ff647e"),BackgroundImage="https://banners.example/limited.webp",desc="New Stock all avalable "},  

            };
        }
    }
}
