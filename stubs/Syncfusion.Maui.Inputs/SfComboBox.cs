// Stand-in for Syncfusion.Maui.Inputs: a combo box is a MAUI Picker over ItemsSource with a SelectedItem.
namespace Syncfusion.Maui.Inputs;

public class SfComboBox : Picker
{
}
