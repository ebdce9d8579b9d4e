// Stand-in for DevExpress.Maui.Core's separator: a BoxView of the given Color, Thickness across and
// Length along its Orientation; how it is drawn is the host's business.
namespace DevExpress.Maui.Core;

public class DXSeparator : BoxView
{
    double length = -1, thickness = 1;
    StackOrientation orientation = StackOrientation.Horizontal;

    public DXSeparator() => Resize();

    public double Length { get => length; set { length = value; Resize(); } }

    public double Thickness { get => thickness; set { thickness = value; Resize(); } }

    public StackOrientation Orientation { get => orientation; set { orientation = value; Resize(); } }

    void Resize()
    {
        bool vertical = orientation == StackOrientation.Vertical;
        WidthRequest = vertical ? thickness : length;
        HeightRequest = vertical ? length : thickness;
    }
}
