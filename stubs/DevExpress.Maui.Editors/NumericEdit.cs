// Stand-in for DevExpress.Maui.Editors' numeric editor: a decimal? Value kept within MinValue..MaxValue
// that the inner Entry shows in DisplayFormat and edits; each change raises ValueChanged.
using System.Globalization;

namespace DevExpress.Maui.Editors;

public class NumericEdit : EditBase
{
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(
        nameof(Value), typeof(decimal?), typeof(NumericEdit), null, BindingMode.TwoWay,
        coerceValue: (b, v) => ((NumericEdit)b).Coerce((decimal?)v),
        propertyChanged: (b, _, _) => ((NumericEdit)b).OnValueChanged());

    readonly Entry entry = new() { Keyboard = Keyboard.Numeric };

    public NumericEdit()
    {
        entry.TextChanged += (_, e) =>
        {
            if (Parse(e.NewTextValue) is var value && value != Value)
                Value = value;
        };
        Content = entry;
    }

    public event EventHandler? ValueChanged;

    public decimal? Value
    {
        get => (decimal?)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public decimal? MinValue { get; set; }

    public decimal? MaxValue { get; set; }

    public bool AllowNullValue { get; set; } = true;

    public string? DisplayFormat { get; set; }

    public override string? PlaceholderText { get => entry.Placeholder; set => entry.Placeholder = value; }

    public override bool IsReadOnly { get => entry.IsReadOnly; set => entry.IsReadOnly = value; }

    public TextAlignment TextHorizontalAlignment { get => entry.HorizontalTextAlignment; set => entry.HorizontalTextAlignment = value; }

    public double TextFontSize { get => entry.FontSize; set => entry.FontSize = value; }

    decimal? Coerce(decimal? value)
    {
        if (value == null)
            return AllowNullValue ? null : Value;
        if (value < MinValue)
            return MinValue;
        return value > MaxValue ? MaxValue : value;
    }

    static decimal? Parse(string? text) =>
        decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out var value) ? value : null;

    void OnValueChanged()
    {
        if (Parse(entry.Text) != Value)
            entry.Text = Value?.ToString(DisplayFormat, CultureInfo.CurrentCulture);
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}
