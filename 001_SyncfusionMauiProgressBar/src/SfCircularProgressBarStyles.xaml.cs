/*
 * Resource dictionary whose entries come from XAML markup, loaded when an instance is constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Syncfusion.Maui.ProgressBar
{
    public partial class SfCircularProgressBarStyles : ResourceDictionary
    {
        public SfCircularProgressBarStyles()
        {
            // Without this call the dictionary stays empty.
            this.InitializeComponent();
        }
    }
}
