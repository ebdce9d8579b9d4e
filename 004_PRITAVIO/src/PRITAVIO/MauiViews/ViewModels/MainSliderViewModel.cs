/*
 * Holds eleven fixed sets of slide cards for carousel views and fills every one of them once, in
 * the constructor, from literal values; nothing is fetched, read or changed afterwards by this
 * class. Ten sets are ObservableCollection<MainSlider>, so a view bound to one sees cards added or
 * removed at runtime. mainSlider2 is a plain List<MainSlider2>, and later changes to it are not
 * seen by a bound view. The class has no base type and raises no change events itself, so
 * assigning a new collection to a property after a view has bound to it leaves that view showing
 * the old one. Image strings are either bare file names or absolute web addresses, so some
 * carousels depend on bundled files and others on the network.
 */
using PritaVio.MauiViews.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace PritaVio.MauiViews.ViewModels
{
    /// <summary>
    /// All eleven properties are assigned in the constructor and none has an initializer, so any
    /// code that creates an instance, such as a page setting a new one as its BindingContext, sees
    /// every collection filled rather than null.
    /// </summary>
    public class MainSliderViewModel
    {
        /// <summary>
        /// Holds the same three Title and desc pairs, in the same order, as MellerixSlider; only
        /// BackgroundImage differs, so keeping the two sets' wording in step means editing both.
        /// </summary>
        public ObservableCollection<MainSlider> mainSlider { get; set; }
        /// <summary>
        /// Five cards that set BackgroundImage alone; every other MainSlider member stays at
        /// whatever the MainSlider type gives it, so a template reading Title or desc here shows
        /// that default.
        /// </summary>
        public ObservableCollection<MainSlider> mainPageSlider { get; set; }
        /// <summary>
        /// Three cards whose BackgroundImage values are absolute web addresses, so when bound to an
        /// image source they are loaded over the network rather than from the app's files.
        /// </summary>
        public ObservableCollection<MainSlider> MellerixSlider { get; set; }
        /// <summary>
        /// Matches MellerixSlider card for card: both hold three entries with identical Title
        /// sequences, so the same index selects the card with the same Title in each.
        /// </summary>
        public ObservableCollection<MainSlider> MellerixHightLightSlider { get; set; }
        /// <summary>
        /// MainSlider2 must expose the same member names as MainSlider, since the constructor sets
        /// them identically; entries added or removed after binding do not reach the view because
        /// List raises no collection-change events.
        /// </summary>
        public List<MainSlider2> mainSlider2 { get; set; }
        /// <summary>
        /// Three cards whose titles differ from the other promotion sets, for example the last
        /// reads ALL 20%, with images fetched from absolute web addresses.
        /// </summary>
        public ObservableCollection<MainSlider> mainSlider3 { get; set; }
        /// <summary>
        /// roomSlider through roomSlider5 each hold four cards, and their first three card images
        /// are prefixed stand, med, big, vip and vvip respectively.
        /// </summary>
        public ObservableCollection<MainSlider> roomSlider { get; set; }
        /// <summary>
        /// Its first card's Title is Mid, as in roomSlider3 through roomSlider5, while the first
        /// card of roomSlider reads Standard Room.
        /// </summary>
        public ObservableCollection<MainSlider> roomSlider2 { get; set; }
        /// <summary>
        /// Images are the bundled files big1 to big4.
        /// </summary>
        public ObservableCollection<MainSlider> roomSlider3 { get; set; }
        /// <summary>
        /// Images are the bundled files vip1 to vip4.
        /// </summary>
        public ObservableCollection<MainSlider> roomSlider4 { get; set; }
        /// <summary>
        /// Images are the bundled files vvip1 to vvip4; the vip and vvip prefixes differ by one
        /// letter, so renaming one file group needs checking against both sets.
        /// </summary>
        public ObservableCollection<MainSlider> roomSlider5 { get; set; }

        /// <summary>
        /// Builds each collection with object and collection initializers, so every card's
        /// properties are set before the card is added, and the Add calls the initializers make
        /// raise CollectionChanged before any view can have subscribed.
        /// </summary>
        public MainSliderViewModel()
        {
            // When these are bound to an image source, a string that is not an absolute URI is
            // treated as a file bundled with the app, so each of these five names must exist among
            // the app's image resources.
            mainPageSlider = new ObservableCollection<MainSlider>
            {                
             new MainSlider { BackgroundImage = "a.jpg" },
             new MainSlider { BackgroundImage = "b.jpg" },
             new MainSlider { BackgroundImage = "c.jpg" },
             new MainSlider { BackgroundImage = "d.jpg" },
             new MainSlider { BackgroundImage = "e.jpg" }
            };

            // SectionColor is parsed from the same six-digit hex string on every card that sets
            // it; #ff647e gives red 255, green 100, blue 126.
            MellerixSlider = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // SliderName and Picture carry the same two values on every card in this class
                    // that sets them, so neither tells cards or sets apart.
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "NewPromotion",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://images.shop.example/promo/new-stock.jpg" ,
                    desc= "New Stock all avalable "
                },
                new MainSlider
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://images.shop.example/promo/buy1free1.jpg",
                    desc= "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Get 1 Hour Free on second purchase",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://images.shop.example/promo/free-hour.jpg",
                    desc= "Limited Offer,More Office coming soon"
                }
            };

            // Same Title sequence as MellerixSlider, but with different images and descriptions,
            // so a template should read desc rather than Title to tell the cards apart.
            MellerixHightLightSlider = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // The third card's desc mixes text with emoji, including keycap digits made of
                    // three UTF-16 chars each (digit, U+FE0F, U+20E3), so its Length counts more
                    // chars than the glyphs shown, and cutting it by char count can split a
                    // symbol.
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "NewPromotion",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://images.shop.example/highlight/free-shipping.jpg" ,
                    desc= "FREE SHIPPING with purchases ABOVE RM40"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://images.shop.example/highlight/new-opening.jpg" ,
                    desc= "New Opening"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Get 1 Hour Free on second purchase",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "https://images.shop.example/highlight/award.jpg",
                    desc= "🎊Congratulations🎉to My Company 👉Sunrise Mart S/B 👈was awarded as 2️⃣0️⃣1️⃣6️⃣FAIR PRICE  SHOP👗👚👖👠👞🎒👒"
                }
            };

            // Binding paths match property names exactly, including case, so this set must be
            // bound as mainSlider with a lowercase m, distinct from mainPageSlider, mainSlider2
            // and mainSlider3.
            mainSlider = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // Titles and descs here match MellerixSlider word for word, so comparing text
                    // across the two sets finds the cards equal and only BackgroundImage separates
                    // them.
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "NewPromotion",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://media.shop.example/slider/promo-a.jpg",
                    desc= "New Stock all avalable "
                },
                new MainSlider
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://media.shop.example/slider/promo-b.jpg",
                    desc= "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Get 1 Hour Free on second purchase",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="https://media.shop.example/slider/promo-a.jpg",
                    desc= "Limited Offer,More Office coming soon"
                }
            };

            // Built from MainSlider2 objects, so code that takes ObservableCollection<MainSlider>
            // or single MainSlider items cannot accept this set or its cards without converting
            // them.
            mainSlider2 = new List<MainSlider2>
            {
                new MainSlider2
                {
                    // The first two titles are longer than any other Title in this class, so a
                    // template with a fixed-height label may need to wrap or truncate them.
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "BAWA MAKANAN & MINUMAN KEGEMARAN ANDA SAMBIL MENYANYI",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="m1.jpg",
                    desc= "New Stock all avalable "
                },
                new MainSlider2
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Buy 1 HOUR FREE 1 HOUR, GRAB TODAY!!",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="m2.jpg",
                    desc= "Buy more get more, Grab Now"
                },
                new MainSlider2
                {
                    SliderName = "Marie",
                     Picture= "Moodle",
                    Title = "Get 1 Hour Free on second purchase",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage ="m3.jpg",
                    desc= "Limited Offer,More Office coming soon"
                }
            };

            // All three images are absolute addresses spread over two outside hosts, so this set
            // shows images only while those hosts are reachable.
            mainSlider3 = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // Title reads Opening soon, unlike the NewPromotion first card of the other
                    // promotion sets, while desc repeats theirs.
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Opening soon",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "https://malaysiafreebies.com/wp-content/uploads/2023/07/FB_IMG_1690599342043-2048x2048.jpg",
                    desc = "New Stock all avalable "
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "https://malaysiafreebies.com/wp-content/uploads/2023/07/FB_IMG_1690607637690-2048x2048.jpg",
                    desc = "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "https://offspringinc.com/image/catalog/Promo/2023/July/Payday/Payday%20SKU-2_3-packx.jpg",
                    desc = "Limited Offer,More Office coming soon"
                }
            };

            // Four cards, one more than each promotion set, so a position indicator shared between
            // carousels must read each collection's Count rather than assume three.
            roomSlider = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // Only this room set's first card is titled Standard Room; in all five room
                    // sets the first desc is the same, and the Title and desc pairs of the
                    // remaining three cards are identical.
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Standard Room",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "stand1.jpg",
                    desc = "2 -3pax"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "stand2.jpg",
                    desc = "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "stand3.jpg",
                    desc = "Limited Offer,More Office coming soon"
                },
                 new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "stand4.jpg",
                    desc = "Limited Offer,More Office coming soon"
                }
            };

            roomSlider2 = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // Titled Mid, as are the first cards of roomSlider3, roomSlider4 and
                    // roomSlider5, so across those sets only the image tells their first cards
                    // apart.
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Mid",
                    SectionColor = Color.FromRgba("#ff647e"),
                     BackgroundImage = "med1.jpg",
                    desc = "2 -3pax"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "med2.jpg",
                    desc = "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "med3.jpg",
                    desc = "Limited Offer,More Office coming soon"
                },
                 new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "stand4.jpg",
                    desc = "Limited Offer,More Office coming soon"
                }
            };

            roomSlider3 = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    // Like every room set, cards three and four here share Title and desc and
                    // differ only in image.
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Mid",
                    SectionColor = Color.FromRgba("#ff647e"),
                     BackgroundImage = "big1.jpg",
                    desc = "2 -3pax"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "big2.jpg",
                    desc = "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "big3.jpg",
                    desc = "Limited Offer,More Office coming soon"
                },
                 new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "big4.jpg",
                    desc = "Limited Offer,More Office coming soon"
                }
            };

            roomSlider4 = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Mid",
                    SectionColor = Color.FromRgba("#ff647e"),
                     BackgroundImage = "vip1.jpg",
                    desc = "2 -3pax"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "vip2.jpg",
                    desc = "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "vip3.jpg",
                    desc = "Limited Offer,More Office coming soon"
                },
                 new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "vip4.jpg",
                    desc = "Limited Offer,More Office coming soon"
                }
            };

            roomSlider5 = new ObservableCollection<MainSlider>
            {
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Mid",
                    SectionColor = Color.FromRgba("#ff647e"),
                     BackgroundImage = "vvip1.jpg",
                    desc = "2 -3pax"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "Buy 1 FREE 1",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "vvip2.jpg",
                    desc = "Buy more get more, Grab Now"
                },
                new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "vvip3.jpg",
                    desc = "Limited Offer,More Office coming soon"
                },
                 new MainSlider
                {
                    SliderName = "Marie",
                    Picture = "Moodle",
                    Title = "ALL 20%",
                    SectionColor = Color.FromRgba("#ff647e"),
                    BackgroundImage = "vvip4.jpg",
                    desc = "Limited Offer,More Office coming soon"
                }
            };
        }

    }
}
