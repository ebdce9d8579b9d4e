/*
 * Shows a list of items from a ListWarehouseViewModel built for a pair of coordinates. The page
 * first uses 0,0 and then swaps in a new view model once the device location arrives. Tapping a
 * row stores its ListsItem in _selectedObj, fills the bottom-sheet labels and opens the sheet. The
 * direction and call buttons then act on that stored item, so a tap must come first. Directions
 * try the platform map and fall back to a per-platform app chooser, and the nested converter
 * rounds doubles for bindings.
 */
using System.Globalization;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Graphics;
using PritaVio.MauiViews.FontIcons;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.ViewModels;
using XGENO8.Maui.Controls;

namespace LORDATRO.Views;

public partial class OutletList : ContentPage
{

	/// <summary>
	/// Reset to null and then set by each tap, and read by NavigateToCoordinates and CallNumber.
	/// </summary>
	public ListsItem _selectedObj = null;
	/// <summary>
	/// Holds the last fix from GetLocationAsync and stays 0 until one arrives.
	/// </summary>
	double myLatitude;
	double myLongitude;

	#region Constructor
	public OutletList()
	{
		InitializeComponent();


		double latitude = 0.0;
		double longitude = 0.0;
		// Gives the bindings a context at once, before the location lookup completes; if a
		// location is found the list is built a second time.
		BindingContext = new ListWarehouseViewModel(latitude, longitude);
		// Not awaited, because the method is async void, so the constructor returns before the
		// location is known.
		GetLocationAsync();

    }

	#endregion

	#region GetCurrentLocation
	private async void GetLocationAsync()
	{
        try
        {
            // Request the user's location
            var location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Default));

            // A null location or any thrown error is only logged, leaving the 0,0 view model in
            // place.
            if (location != null)
            {
                myLatitude = location.Latitude;
                myLongitude = location.Longitude;

                // Replaces the whole view model rather than updating coordinates on the existing
                // one.
                BindingContext = new ListWarehouseViewModel(myLatitude, myLongitude);

            }
            else
            {
                Console.WriteLine("Location not available.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error getting location: {ex.Message}");
        }
    }
	#endregion

	#region OnTapped
	/// <summary>
	/// The sender is the row's Grid, whose BindingContext is the item shown in that row.
	/// </summary>
	private async void OnTapped(object sender, TappedEventArgs e)
	{
		_selectedObj = null;
		if (sender is Grid item)
		{
			// The as cast yields null when the row's context is not a ListsItem.
			_selectedObj = item.BindingContext as ListsItem;

            lblPhone.Text = _selectedObj.BusinessPhone;
            lblAddress.Text = _selectedObj.Address;
            lblAddress2.Text = _selectedObj.Address2;
            lblAddress3.Text = _selectedObj.Address3;
            lblAddress4.Text = _selectedObj.Address4;
            lblAddress5.Text = _selectedObj.Address5;
            lblEmail.Text = _selectedObj.EmailAddress;
            OutletImage.Source = _selectedObj.BackgroundImage;

            // Opened only after the labels and image are set, so the sheet shows the tapped item.
            await OutletBottomSheet.OpenBottomSheet();
        }
    }
	#endregion

	#region NavigateToCoordinates

	/// <summary>
	/// Returns a Task so btnDirection_Clicked can await it.
	/// </summary>
	public async Task NavigateToCoordinates()
	{
		try
		{
            var latitude = _selectedObj.Latitude;
            var longitude = _selectedObj.Longitude;
            var name = "Destination";

            // Create a location object with the coordinates
            var location = new Microsoft.Maui.Devices.Sensors.Location(latitude, longitude);

            // Set the options for opening the map
            var options = new MapLaunchOptions
            {
                Name = name,
                NavigationMode = NavigationMode.Transit // Optional: Set the navigation mode
            };

            // Open the map with the location and options
            var opened = await Microsoft.Maui.ApplicationModel.Map.TryOpenAsync(location, options);

            // TryOpenAsync returns false when no map handler opened, and only then is the chooser
            // shown.
            if (!opened)
            {
                // Fallback to opening a map application based on the platform
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    var appleMapsUri = $"http://maps.apple.com/?ll={latitude},{longitude}&q={Uri.EscapeDataString(name)}";
                    var googleMapsUri = $"comgooglemaps://?q={latitude},{longitude}&zoom=14&views=traffic"; // Google Maps URL scheme for iOS

                    // DisplayActionSheet returns the text of the pressed button, so Cancel or
                    // dismissing matches neither branch and nothing opens.
                    var action = await Application.Current.MainPage.DisplayActionSheet("Open with", "Cancel", null, "Apple Maps", "Google Maps");
                    if (action == "Apple Maps")
                    {
                        await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(appleMapsUri);
                    }
                    else if (action == "Google Maps")
                    {
                        // If no app handles the comgooglemaps scheme, the web search is opened
                        // with the same coordinates.
                        if (await Microsoft.Maui.ApplicationModel.Launcher.CanOpenAsync(googleMapsUri))
                        {
                            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(googleMapsUri);
                        }
                        else
                        {
                            // If Google Maps is not installed, open the web version
                            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync($"https://www.google.com/maps/search/?api=1&query={latitude},{longitude}");
                        }
                    }
                }
                else if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    // The geo URI carries the coordinates twice: once as the position and once as
                    // a query with the escaped name as its label.
                    var googleMapsUri = $"geo:{latitude},{longitude}?q={latitude},{longitude}({Uri.EscapeDataString(name)})";
                    var wazeUri = $"waze://?ll={latitude},{longitude}&navigate=yes"; // Assuming Waze as an alternative for Android

                    var action = await Application.Current.MainPage.DisplayActionSheet("Open with", "Cancel", null, "Google Maps", "Waze");
                    if (action == "Google Maps")
                    {
                        await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(googleMapsUri);
                    }
                    else if (action == "Waze")
                    {
                        // Same pattern as on iOS: the app scheme is used if a handler exists,
                        // otherwise the web link.
                        if (await Microsoft.Maui.ApplicationModel.Launcher.CanOpenAsync(wazeUri))
                        {
                            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(wazeUri);
                        }
                        else
                        {
                            // If Waze is not installed, open the web version
                            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync($"https://www.waze.com/ul?ll={latitude}%2C{longitude}&navigate=yes");
                        }
                    }
                }
            }
        }
		catch (Exception ex)
		{
            // Log the exception
            Console.WriteLine($"An error occurred: {ex.Message}");
            Console.WriteLine($"Stack trace: {ex.StackTrace}");
            // Any exception in this method, including one from a launcher call, ends here with
            // this alert.
            await Application.Current.MainPage.DisplayAlert("Error", "Unable to open map. Please make sure you have a map app installed and try again.", "OK");
        }
    }
	#endregion

	#region btnDirection_Clicked
	private async void btnDirection_Clicked(object sender, EventArgs e)
	{
        // Prompts only when permission is still undecided; otherwise it returns the stored status.
        PermissionStatus status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
        if (status != PermissionStatus.Granted)
        {
            await DisplayAlert("ok", "Allow Location need", "ok");
        }

        // Reached whether or not permission was granted; the destination comes from _selectedObj,
        // not from the device location.
        await NavigateToCoordinates();
	}
	#endregion

	#region CallNumber

	public void CallNumber()
	{
        var number = _selectedObj.BusinessPhone; // Use the business phone number from _selectedObj

        // An empty or whitespace-only phone is replaced by the fixed number below.
        if (string.IsNullOrWhiteSpace(number))
        {
            number = "0312345678"; // Fallback number
        }

        // IsSupported is false on devices without telephony, which take the alert branch.
        if (PhoneDialer.Default.IsSupported)
        {
            try
            {
                PhoneDialer.Default.Open(number);
            }
            catch (Exception ex)
            {
                // Log the exception
                Console.WriteLine($"An error occurred while trying to open the phone dialer: {ex.Message}");
                // Not awaited, so CallNumber stays synchronous and returns before the alert
                // closes.
                Application.Current.MainPage.DisplayAlert("Error", "Unable to open the phone dialer. Please try again.", "OK");
            }
        }
        else
        {
            // Phone dialing is not supported on this device
            Console.WriteLine("Phone dialer is not supported on this device.");
            Application.Current.MainPage.DisplayAlert("Not Supported", "Phone dialer is not supported on this device.", "OK");
        }
    }

    private void btnCall_Clicked(object sender, EventArgs e)
    {
        CallNumber();
    }
    #endregion

    #region DoubleRoundingConverter
    /// <summary>
    /// Value converter for XAML bindings, declared as a type nested inside the page class.
    /// </summary>
    public class DoubleRoundingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double number)
            {
                int decimals = 2;
                // Uses the default midpoint rounding to even, so 2.125, which a double holds
                // exactly, becomes 2.12 and 3.14159 becomes 3.14.
                return Math.Round(number, decimals);
            }
            // Any value that is not a double, including null or a boxed int, binds as null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way use is supported, so a two-way binding through this converter throws on
            // write-back.
            throw new NotSupportedException();
        }
    }
    #endregion
}
