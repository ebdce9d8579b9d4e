/*
 * Page code-behind whose constructor loads its XAML-defined layout and nothing else.
 */
using LORDATRO.ContentViews.MemberTiers;
using DevExpress.Maui.Controls;

namespace LORDATRO.Views;

public partial class MemberTier : ContentPage
{
	public MemberTier()
	{
		InitializeComponent();
	}
}
