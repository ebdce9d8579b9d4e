/*
 * Shows a content view bound to a new PointViewModel that exposes the main display's size in
 * device-independent units through two bindable properties, which the XAML can bind to. Both sizes
 * are computed once, in the constructor, from DeviceDisplay.
 */
using PritaVio.MauiViews.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using PritaVio.Models;
using Newtonsoft.Json;

using PritaVio.Business;
using Microsoft.Maui.Media;
using Microsoft.Maui;
using Microsoft.Maui.Devices;
using Application = Microsoft.Maui.Controls.Application;
using ImageSource = Microsoft.Maui.Controls.ImageSource;
using System.Resources;
using System.ComponentModel.DataAnnotations;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Controls;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using LORDATRO.Views.Login;

namespace LORDATRO.ContentViews.History;

public partial class CreditHistory_cv : ContentView
{
    /// <summary>
    /// Two-way binding lets a parent binding overwrite the computed value; it reads 0.0 until the
    /// constructor sets it.
    /// </summary>
    public static readonly BindableProperty DeviceHeightProperty =
      BindableProperty.Create(nameof(DeviceHeight), typeof(double), typeof(CreditHistory_cv), 0.0, defaultBindingMode: BindingMode.TwoWay);
    public double DeviceHeight
    {
        get => (double)GetValue(DeviceHeightProperty);
        set => SetValue(DeviceHeightProperty, value);
    }

    public static readonly BindableProperty DeviceWidthProperty =
      BindableProperty.Create(nameof(DeviceWidth), typeof(double), typeof(CreditHistory_cv), 0.0, defaultBindingMode: BindingMode.TwoWay);
    public double DeviceWidth
    {
        get => (double)GetValue(DeviceWidthProperty);
        set => SetValue(DeviceWidthProperty, value);
    }
    private PointViewModel _pointViewModel;
    public CreditHistory_cv()
	{
		InitializeComponent();
        _pointViewModel = new PointViewModel();
        BindingContext = _pointViewModel;
        // Pixels divided by density give device-independent units, for example 2400 px at density
        // 3 gives 800, and subtracting 50 leaves 750.
        DeviceHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - 50;
        // Width is converted the same way, without any reduction.
        DeviceWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
    }
}
