// Stand-in for CommunityToolkit.Maui.Core: the colour-channel helpers the text-colour animations call.
namespace CommunityToolkit.Maui.Core.Extensions;

public static class ColorConversionExtensions
{
    public static Color WithRed(this Color baseColor, double newR) =>
        new((float)Channel(newR, nameof(newR)), baseColor.Green, baseColor.Blue, baseColor.Alpha);

    public static Color WithGreen(this Color baseColor, double newG) =>
        new(baseColor.Red, (float)Channel(newG, nameof(newG)), baseColor.Blue, baseColor.Alpha);

    public static Color WithBlue(this Color baseColor, double newB) =>
        new(baseColor.Red, baseColor.Green, (float)Channel(newB, nameof(newB)), baseColor.Alpha);

    static double Channel(double value, string name) =>
        value is < 0 or > 1 ? throw new ArgumentOutOfRangeException(name, value, "A colour channel lies between 0 and 1.") : value;
}
