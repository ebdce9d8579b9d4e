/*
 * Page code-behind whose constructor builds the controls declared in the paired XAML.
 */
using DevExpress.Maui.Controls;
using PritaVio.MauiViews.ViewModels;
using LORDATRO.ContentViews.History;

namespace LORDATRO.Views;

public partial class CreditHistory : ContentPage
{
	public CreditHistory()
	{
		InitializeComponent();
	}
}
