// Stand-in for DevExpress.Maui.Core's wrap layout: a wrapping FlexLayout whose ItemAlignment spreads
// the items of each row.
using Microsoft.Maui.Layouts;

namespace DevExpress.Maui.Core;

public class DXWrapLayout : FlexLayout
{
    public DXWrapLayout() => Wrap = FlexWrap.Wrap;

    public FlexJustify ItemAlignment { get => JustifyContent; set => JustifyContent = value; }
}
