/*
 * Supplies a profile screen with a fixed name, email and avatar URL, plus a menu list built once
 * in the constructor. Each menu entry carries a title, an icon glyph and display fields, and the
 * list order is the order in which entries are shown.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.ViewModels.Base;

namespace PritaVio.MauiViews.ViewModels
{
    public class EcommerceProfileViewModel : BaseViewModel
    {

        /// <summary>
        /// These values are set only by their initializers, and the plain auto-property setters
        /// raise no change notification themselves.
        /// </summary>
        public string Name { get; set; } = "Jane Doe";

        public string Email { get; set; } = "info@shop.example";

        public string ImageUrl { get; set; } = "https://images.example/avatars/user2.png";

        public ICommand TapCommand { get; private set; }

        public List<MenuItems> _MenuItems = new List<MenuItems>();
        /// <summary>
        /// The property reads and writes the public _MenuItems field directly, so both names always
        /// refer to the same list instance.
        /// </summary>
        public List<MenuItems> MenuItems
        {
            get => _MenuItems;
            set => _MenuItems = value;
        }

       
        public EcommerceProfileViewModel()
        {
            PopulateData();
        }

        void PopulateData()
        {
            // Clearing first means a second call to PopulateData rebuilds the menu instead of
            // appending duplicate entries.
            MenuItems.Clear();
                MenuItems.Add(new MenuItems { Title = "Edit Profile", Icon = "\ue3c9", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
                MenuItems.Add(new MenuItems { Title = "Change Password", Icon = "\ue90d", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
                // This is the only entry whose Warehouse is "ContactUS"; every other entry uses
                // "Pavilion".
                MenuItems.Add(new MenuItems { Title = "Contact us", Icon = "\ue0b7", Warehouse = "ContactUS", Point = "103", Date = "12/1/2023" });
                MenuItems.Add(new MenuItems { Title = "FeedBack", Icon = "\ue0df", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
                MenuItems.Add(new MenuItems { Title = "Privacy Policy", Icon = "\ue16d", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
                // Point and Date are not set on this entry, so they keep whatever defaults
                // MenuItems gives them.
                MenuItems.Add(new MenuItems { Title = "Term & Condition", Icon = "\ueb3b", Warehouse = "Pavilion" });
                MenuItems.Add(new MenuItems { Title = "About US", Icon = "\ue0df", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
                MenuItems.Add(new MenuItems { Title = "Delete Account", Icon = "\ue15b", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
                MenuItems.Add(new MenuItems { Title = "Log Out", Icon = "\ue39e", Warehouse = "Pavilion", Point = "103", Date = "12/1/2023" });
        }
    }
}
