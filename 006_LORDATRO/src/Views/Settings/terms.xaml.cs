/*
 * Code-behind for a XAML content page; its constructor only builds the layout declared in markup.
 */
namespace LORDATRO.Views.Settings;

public partial class terms : ContentPage
{
        public terms()
	{
		InitializeComponent();
	}
}
