/*
 * Page code-behind; the constructor only loads the layout defined in XAML.
 */
using DevExpress.Maui.Controls;
using PritaVio.MauiViews.ViewModels;

namespace LORDATRO.Views;

public partial class Inbox : ContentPage
{
	public Inbox()
	{
		InitializeComponent();
	}
}
