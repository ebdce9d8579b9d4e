// Stand-in for DevExpress.Maui.Editors' date editor: a DatePicker whose Date stays empty until one is set or picked.
namespace DevExpress.Maui.Editors;

public class DateEdit : EditBase
{
    readonly DatePicker picker = new() { Date = null };

    public DateEdit() => Content = picker;

    public DateTime? Date { get => picker.Date; set => picker.Date = value; }
}
