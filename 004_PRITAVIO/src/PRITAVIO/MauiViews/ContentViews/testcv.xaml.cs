/*
 * MAUI content view that loads its XAML layout, then binds it to a new MyContentViewViewModel for
 * each instance.
 */
using PritaVio.MauiViews.ViewModels;

namespace PritaVio.MauiViews.ContentViews;

public partial class testcv : ContentView
{
    private readonly Shell _shell;
	public testcv()
	{
		InitializeComponent();
        BindingContext = new MyContentViewViewModel();
    }

    private void Button_Clicked(object sender, EventArgs e)
    {

    }
}
