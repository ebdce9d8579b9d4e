/*
 * Content view whose constructor only loads its XAML layout.
 */
namespace LORDATRO.ContentViews.MemberTiers;

public partial class MemberPlatinum : ContentView
{
	public MemberPlatinum()
	{
		// Builds the controls declared in the paired XAML.
		InitializeComponent();
	}
}
