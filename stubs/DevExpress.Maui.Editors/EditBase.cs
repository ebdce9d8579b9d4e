// Stand-in for DevExpress.Maui.Editors: each editor is a ContentView around a MAUI input (its Content),
// and keeps the look settings the app sets; how the frame, icons and help texts are drawn is the
// host's business.
namespace DevExpress.Maui.Editors;

public enum CornerMode
{
    Round
}

public enum IconVisibility
{
    Auto,
    Never
}

public abstract class EditBase : ContentView
{
    public static readonly BindableProperty FocusedBorderColorProperty =
        BindableProperty.Create(nameof(FocusedBorderColor), typeof(Color), typeof(EditBase));

    public static readonly BindableProperty FocusedBorderThicknessProperty =
        BindableProperty.Create(nameof(FocusedBorderThickness), typeof(double), typeof(EditBase), 2d);

    public static readonly BindableProperty ClearIconVisibilityProperty =
        BindableProperty.Create(nameof(ClearIconVisibility), typeof(IconVisibility), typeof(EditBase), IconVisibility.Auto);

    public Color FocusedBorderColor
    {
        get => (Color)GetValue(FocusedBorderColorProperty);
        set => SetValue(FocusedBorderColorProperty, value);
    }

    public double FocusedBorderThickness
    {
        get => (double)GetValue(FocusedBorderThicknessProperty);
        set => SetValue(FocusedBorderThicknessProperty, value);
    }

    public IconVisibility ClearIconVisibility
    {
        get => (IconVisibility)GetValue(ClearIconVisibilityProperty);
        set => SetValue(ClearIconVisibilityProperty, value);
    }

    public virtual string? PlaceholderText { get; set; }

    public virtual bool IsReadOnly { get; set; }

    public CornerMode CornerMode { get; set; }

    public CornerRadius CornerRadius { get; set; }

    public Color? BorderColor { get; set; }

    public bool IsLabelFloating { get; set; } = true;

    public string? HelpText { get; set; }

    public string? ErrorText { get; set; }

    public ImageSource? EndIcon { get; set; }
}
