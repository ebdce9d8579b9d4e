/*
 * Code-behind for a MAUI content view whose visual tree comes from XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORDATRO.ContentViews.MemberTiers
{
    public partial class MemberSilver : ContentView
    {
        public MemberSilver()
        {
            // Builds the XAML-defined elements; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
