using System.Globalization;

namespace PritaVio.MauiViews.Handlers;

/// <summary>
/// Scales a width by the converter parameter, e.g. a parameter of 0.5 gives half of the bound width;
/// without a parameter the width is passed through.
/// </summary>
public class AdaptiveWidthConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is double width && double.TryParse(parameter?.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var factor)
            ? width * factor
            : value;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
