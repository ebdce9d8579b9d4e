/*
 * MAUI content view code-behind that only loads its XAML layout on construction.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace PritaVio.MauiViews.ContentViews.SettingTab;

public partial class ProfileUpdate : ContentView
{
	public ProfileUpdate()
	{
        InitializeComponent();
    }
}
