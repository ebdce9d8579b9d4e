// Stand-in for DevExpress.Maui.Editors' combo box: a Picker over ItemsSource whose SelectedItem it exposes.
using System.Collections;

namespace DevExpress.Maui.Editors;

public class ComboBoxEdit : EditBase
{
    readonly Picker picker = new();

    public ComboBoxEdit() => Content = picker;

    public IList? ItemsSource { get => picker.ItemsSource; set => picker.ItemsSource = value; }

    public object? SelectedItem { get => picker.SelectedItem; set => picker.SelectedItem = value; }

    public override string? PlaceholderText { get => picker.Title; set => picker.Title = value; }
}
