namespace LORDATRO.ContentViews.History
{
    using PritaVio.MauiViews.ViewModels;
    using Microsoft.Maui.Controls;
    public partial class PointHistory_cv : ContentView
    {
        private PritaVio.MauiViews.ViewModels.PointViewModel _pointViewModel;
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
            _pointViewModel = new PritaVio.MauiViews.ViewModels.PointViewModel();
            BindingContext = _pointViewModel;
            // MainDisplayInfo reports physical pixels, so dividing by Density gives
            // device-independent units. For example, 2400 px at density 3.0 gives 800, and
            // subtracting 50 leaves 750.
            DeviceHeight = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Height / Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Density - 50;
            // Width uses the same pixel-to-unit conversion but with no offset. For example, 1080
            // px at density 3.0 gives 360.
            DeviceWidth = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Width / Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Density;
        }

        /// <summary>
        /// Both properties default to 0.0 until the constructor sets them from the display size,
        /// and TwoWay lets bound targets write back.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty DeviceHeightProperty = Microsoft.Maui.Controls.BindableProperty.Create("DeviceHeight", typeof(double), typeof(CreditHistory_cv), 0.0, BindingMode.TwoWay, null, null, null, null, null);
        public static readonly Microsoft.Maui.Controls.BindableProperty DeviceWidthProperty = Microsoft.Maui.Controls.BindableProperty.Create("DeviceWidth", typeof(double), typeof(CreditHistory_cv), 0.0, BindingMode.TwoWay, null, null, null, null, null);
    }
}
