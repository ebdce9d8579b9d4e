// Stand-in for DevExpress.Maui.Editors' data form: one editor per item (an Entry, or a DatePicker for a
// date item, with StyleId and AutomationId = FieldName), each writing what is entered straight into
// the DataObject's property of that name.
using System.Collections.ObjectModel;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/maui", "DevExpress.Maui.DataForm")]

namespace DevExpress.Maui.DataForm;

public enum DataFormCommitMode
{
    Input,
    Manually
}

public enum DataFormValidationMode
{
    Input,
    Manually
}

[ContentProperty(nameof(Items))]
public class DataFormView : ContentView
{
    readonly VerticalStackLayout editors = new();
    object? dataObject;

    public DataFormView()
    {
        Items.CollectionChanged += (_, _) => Rebuild();
        Content = editors;
    }

    // Raised for items the form generates from the DataObject itself; this stand-in shows only the
    // declared items, so it never raises it.
    public event EventHandler<DataFormPropertyGenerationEventArgs>? GeneratePropertyItem { add { } remove { } }

    public ObservableCollection<DataFormItem> Items { get; } = new();

    public object? DataObject { get => dataObject; set { dataObject = value; Rebuild(); } }

    public DataFormCommitMode CommitMode { get; set; }

    public DataFormValidationMode ValidationMode { get; set; }

    void Rebuild()
    {
        editors.Clear();
        foreach (var item in Items)
        {
            var property = dataObject?.GetType().GetProperty(item.FieldName);
            var value = property?.GetValue(dataObject);
            View editor;
            if (item is DataFormDateItem dateItem)
            {
                var picker = new DatePicker { Date = (DateTime?)value, MinimumDate = dateItem.MinDate, Format = dateItem.DisplayFormat };
                picker.DateSelected += (_, _) => property?.SetValue(dataObject, picker.Date);
                editor = picker;
            }
            else
            {
                var entry = new Entry { Text = (string?)value, Placeholder = item.Placeholder, IsPassword = item is DataFormPasswordItem };
                entry.TextChanged += (_, e) => property?.SetValue(dataObject, e.NewTextValue);
                editor = entry;
            }
            editor.StyleId = editor.AutomationId = item.FieldName;
            editors.Add(editor);
        }
    }
}

public class DataFormPropertyGenerationEventArgs : EventArgs
{
    public DataFormPropertyGenerationEventArgs(DataFormItem item) => Item = item;

    public DataFormItem Item { get; }
}

public abstract class DataFormItem
{
    public string FieldName { get; set; } = "";

    public string? Placeholder { get; set; }

    public bool IsLabelVisible { get; set; } = true;
}

public class DataFormTextItem : DataFormItem
{
}

public class DataFormPasswordItem : DataFormItem
{
}

public class DataFormDateItem : DataFormItem
{
    public string? DisplayFormat { get; set; }

    public DateTime PickerDisplayDate { get; set; } = DateTime.Today;

    public DateTime? MinDate { get; set; }
}
