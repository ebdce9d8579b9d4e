// Stand-in for the Mopups library: the settings of a popup's scale animation (nothing is animated here).
using System.ComponentModel;
using System.Globalization;
using Mopups.Enums;

namespace Mopups.Animations;

public class ScaleAnimation
{
    public uint DurationIn { get; set; } = 200;
    [TypeConverter(typeof(EasingNameConverter))]
    public Easing EasingIn { get; set; } = Easing.Linear;
    [TypeConverter(typeof(EasingNameConverter))]
    public Easing EasingOut { get; set; } = Easing.Linear;
    public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
    public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;
    public double ScaleIn { get; set; } = 0.8;
    public double ScaleOut { get; set; } = 0.8;
    public bool HasBackgroundAnimation { get; set; } = true;
}

/// <summary>
/// Reads an easing by its name in Easing ("SinOut", "BounceOut"...); XamlC stops on MAUI's own
/// converter for a property of type Easing.
/// </summary>
public class EasingNameConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) => sourceType == typeof(string);

    public override object ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) =>
        typeof(Easing).GetField((string)value)?.GetValue(null) ?? throw new FormatException($"No easing is named {value}.");
}
