/*
 * Carousel content view whose constructor loads its XAML-defined layout through
 * InitializeComponent.
 */
namespace PRITAVIO.MauiViews.ContentViews.Carousel;

using Microsoft.Maui.Controls;
using PritaVio.MauiViews.ViewModels;

public partial class BigPicture:ContentView
{
	public BigPicture()
	{
		InitializeComponent();
    }
}
