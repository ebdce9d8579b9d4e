// Stand-in for Syncfusion.Maui.Barcode: holds the barcode's value and symbology; drawing it is the host's business.
namespace Syncfusion.Maui.Barcode;

public class SfBarcodeGenerator : View
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(string), typeof(SfBarcodeGenerator));

    public string? Value
    {
        get => (string?)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public bool ShowText { get; set; }

    public SymbologyBase? Symbology { get; set; }
}

public abstract class SymbologyBase
{
}

public class QRCode : SymbologyBase
{
}
