/*
 * Shows a dimmed overlay with a white sheet anchored to the bottom, built in code in the
 * constructor. The sheet is a three-row grid holding the header label, a content host and a Close
 * button. The three bindable properties pass their values into those private views through change
 * callbacks. Visibility alone opens and closes the sheet.
 */
namespace XGENO8.Maui.Controls;

/// <summary>
/// A sheet over the bottom of the page, hidden until OpenBottomSheet: a header with HeaderText, the
/// BottomSheetContent and a Close button. IsVisible tells whether it is open.
/// </summary>
[ContentProperty(nameof(BottomSheetContent))]
public class BottomSheet2 : ContentView
{
    /// <summary>
    /// Change callbacks do not fire for a default value, so the constructor copies the default of
    /// 400 into the sheet itself; only later sets go through this callback.
    /// </summary>
    public static readonly BindableProperty SheetHeightProperty = BindableProperty.Create(
        nameof(SheetHeight), typeof(double), typeof(BottomSheet2), 400d,
        propertyChanged: (b, _, n) => ((BottomSheet2)b)._sheet.HeightRequest = (double)n);

    public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(
        nameof(HeaderText), typeof(string), typeof(BottomSheet2),
        propertyChanged: (b, _, n) => ((BottomSheet2)b)._header.Text = (string)n);

    /// <summary>
    /// BottomSheetContent is the content property, so a child written inside the element in XAML
    /// lands in the middle row.
    /// </summary>
    public static readonly BindableProperty BottomSheetContentProperty = BindableProperty.Create(
        nameof(BottomSheetContent), typeof(View), typeof(BottomSheet2),
        propertyChanged: (b, _, n) => ((BottomSheet2)b)._body.Content = (View)n);

    readonly Border _sheet;
    readonly Label _header = new() { FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Center, Margin = 10 };
    readonly ContentView _body = new();

    public BottomSheet2()
    {
        var close = new Button { Text = "Close", Margin = 10 };
        close.Clicked += (_, _) => CloseBottomSheet();
        // The header and Close rows size to their content, and the star row takes the rest of
        // SheetHeight; with 400 that is 400 minus the height of both.
        var layout = new Grid { RowDefinitions = { new(GridLength.Auto), new(GridLength.Star), new(GridLength.Auto) } };
        layout.Add(_header, 0, 0);
        layout.Add(_body, 0, 1);
        layout.Add(close, 0, 2);
        _sheet = new Border
        {
            BackgroundColor = Colors.White,
            HeightRequest = SheetHeight,
            VerticalOptions = LayoutOptions.End,
            Content = layout
        };
        // A black background at 0.4 alpha covers the whole view and dims the page behind the
        // sheet.
        BackgroundColor = Color.FromRgba(0, 0, 0, 0.4);
        IsVisible = false;
        Content = _sheet;
    }

    public double SheetHeight
    {
        get => (double)GetValue(SheetHeightProperty);
        set => SetValue(SheetHeightProperty, value);
    }

    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    public View BottomSheetContent
    {
        get => (View)GetValue(BottomSheetContentProperty);
        set => SetValue(BottomSheetContentProperty, value);
    }

    /// <summary>
    /// Returns an already completed task: the sheet appears at once, with no animation to wait for.
    /// </summary>
    public Task OpenBottomSheet()
    {
        IsVisible = true;
        return Task.CompletedTask;
    }

    public void CloseBottomSheet() => IsVisible = false;
}
