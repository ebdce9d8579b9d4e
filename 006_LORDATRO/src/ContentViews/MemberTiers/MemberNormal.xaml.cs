/*
 * Content view whose constructor only builds its layout from paired XAML markup.
 */
using System.Runtime.CompilerServices;

namespace LORDATRO.ContentViews.MemberTiers;

public partial class MemberNormal : ContentView
{
	public MemberNormal()
	{
		InitializeComponent();
	}
}
