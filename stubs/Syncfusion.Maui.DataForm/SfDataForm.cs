// Stand-in for Syncfusion.Maui.DataForm: a form that shows one editor per item and writes what is typed
// (or picked) into the DataObject's property of the item's FieldName.
using System.Collections.ObjectModel;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.DataForm;

public enum DataFormValidationMode { LostFocus, PropertyChanged }

public enum DataFormLayoutType { Default, TextInputLayout }

public enum DataFormCommitMode { LostFocus, PropertyChanged }

public class TextInputLayoutSettings
{
    public double OutlineCornerRadius { get; set; }
    public ContainerType ContainerType { get; set; }
}

public abstract class DataFormItem
{
    public string FieldName { get; set; } = "";
}

public class DataFormTextItem : DataFormItem
{
}

public class DataFormDateItem : DataFormItem
{
    public string? Format { get; set; }
    public DateTime? MinimumDisplayDate { get; set; }
    public DateTime? MaximumDisplayDate { get; set; }
}

public class GenerateDataFormItemEventArgs : EventArgs
{
    public GenerateDataFormItemEventArgs(DataFormItem dataFormItem) => DataFormItem = dataFormItem;

    public DataFormItem DataFormItem { get; }
}

public class SfDataForm : ContentView
{
    public static readonly BindableProperty DataObjectProperty = BindableProperty.Create(
        nameof(DataObject), typeof(object), typeof(SfDataForm), propertyChanged: (b, _, _) => ((SfDataForm)b).BuildEditors());

    public SfDataForm()
    {
        var items = new ObservableCollection<DataFormItem>();
        items.CollectionChanged += (_, _) => BuildEditors();
        Items = items;
    }

    public object? DataObject
    {
        get => GetValue(DataObjectProperty);
        set => SetValue(DataObjectProperty, value);
    }

    public IList<DataFormItem> Items { get; }
    public DataFormValidationMode ValidationMode { get; set; }
    public DataFormLayoutType LayoutType { get; set; }
    /// <summary>
    /// Ignored in this stub, where editors come only from Items; Syncfusion's form with
    /// AutoGenerateItems set builds editors from the DataObject's public properties.
    /// </summary>
    public bool AutoGenerateItems { get; set; }
    public DataFormCommitMode CommitMode { get; set; }
    public TextInputLayoutSettings TextInputLayoutSettings { get; set; } = new();

    void BuildEditors()
    {
        var form = new VerticalStackLayout();
        var data = DataObject;
        foreach (var item in Items)
        {
            var property = data?.GetType().GetProperty(item.FieldName);
            View editor;
            if (item is DataFormDateItem dateItem)
            {
                var picker = new DatePicker { Format = dateItem.Format ?? "d" };
                if (property?.GetValue(data) is DateTime date)
                    picker.Date = date;
                picker.DateSelected += (_, e) => property?.SetValue(data, e.NewDate);
                editor = picker;
            }
            else
            {
                var entry = new Entry { Placeholder = item.FieldName, Text = property?.GetValue(data)?.ToString() };
                // Writes on every keystroke whatever CommitMode says, unlike Syncfusion's
                // LostFocus mode, which commits when the editor loses focus.
                entry.TextChanged += (_, e) => property?.SetValue(data, e.NewTextValue);
                editor = entry;
            }
            form.Add(new SfTextInputLayout { Hint = item.FieldName, Content = editor });
        }
        Content = form;
    }
}
