/*
 * A content view that binds its controls to its own new PointViewModel and exposes the main
 * display's size in device-independent units as two bindable properties, DeviceHeight and
 * DeviceWidth, which the constructor sets once.
 */
namespace LORDATRO.ContentViews.History
{
    using PritaVio.MauiViews.ViewModels;
    using Microsoft.Maui.Controls;
    public partial class PointHistory_cv : ContentView
    {
        private PointViewModel _pointViewModel;
        public double DeviceHeight
        {
            get
            {
                return (double)GetValue(DeviceHeightProperty);
            }
            set
            {
                SetValue(DeviceHeightProperty, value);
            }
        }

        public double DeviceWidth
        {
            get
            {
                return (double)GetValue(DeviceWidthProperty);
            }
            set
            {
                SetValue(DeviceWidthProperty, value);
            }
        }

        public PointHistory_cv()
        {
            InitializeComponent();
            _pointViewModel = new PointViewModel();
            // The view model is created here rather than passed in, so each instance of this view
            // gets its own.
            BindingContext = _pointViewModel;
            // Pixels divided by density give device-independent units, with 50 taken off, so 2400
            // pixels at density 3 gives 800, then 750.
            DeviceHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - 50;
            DeviceWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
        }

        /// <summary>
        /// Both properties bind two-way and start at 0.0 until the constructor assigns them.
        /// </summary>
        public static readonly BindableProperty DeviceHeightProperty = BindableProperty.Create("DeviceHeight", typeof(double), typeof(CreditHistory_cv), 0.0, BindingMode.TwoWay, null, null, null, null, null);
        public static readonly BindableProperty DeviceWidthProperty = BindableProperty.Create("DeviceWidth", typeof(double), typeof(CreditHistory_cv), 0.0, BindingMode.TwoWay, null, null, null, null, null);
    }
}
