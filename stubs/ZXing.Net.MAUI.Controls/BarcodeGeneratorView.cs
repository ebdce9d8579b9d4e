// Stand-in for ZXing.Net.MAUI.Controls' barcode view: it holds the Value, Format and colour of the
// barcode for the host to show; the bars themselves are not drawn.
namespace ZXing.Net.Maui.Controls;

public enum BarcodeFormat
{
    Code93,
    Code128
}

public class BarcodeGeneratorView : View
{
    public string? Value { get; set; }

    public BarcodeFormat Format { get; set; } = BarcodeFormat.Code128;

    public Color ForegroundColor { get; set; } = Colors.Black;
}
