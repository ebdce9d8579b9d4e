/*
 * Code-behind for a .NET MAUI content view whose visual tree is declared in its paired XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;

namespace LORDATRO.ContentViews.MemberTiers
{
    public partial class MemberGold : ContentView
    {
        public MemberGold()
        {
            // Builds the XAML-declared controls; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
