// Stand-in for Syncfusion.Maui.Core: a text input layout is a ContentView around its input that keeps
// the hint, helper and error texts; how they are drawn is the host's business.
namespace Syncfusion.Maui.Core;

public enum ContainerType
{
    Filled,
    Outlined
}

public class SfTextInputLayout : ContentView
{
    public static readonly BindableProperty HintProperty = Create<string>(nameof(Hint));
    public static readonly BindableProperty HelperTextProperty = Create<string>(nameof(HelperText));
    public static readonly BindableProperty HasErrorProperty = Create<bool>(nameof(HasError));
    public static readonly BindableProperty ErrorTextProperty = Create<string>(nameof(ErrorText));
    public static readonly BindableProperty ContainerTypeProperty = Create<ContainerType>(nameof(ContainerType));
    public static readonly BindableProperty ShowLeadingViewProperty = Create<bool>(nameof(ShowLeadingView));
    public static readonly BindableProperty ContainerBackgroundProperty = Create<Brush>(nameof(ContainerBackground));
    public static readonly BindableProperty OutlineCornerRadiusProperty = Create<double>(nameof(OutlineCornerRadius));

    public string? Hint { get => (string?)GetValue(HintProperty); set => SetValue(HintProperty, value); }
    public string? HelperText { get => (string?)GetValue(HelperTextProperty); set => SetValue(HelperTextProperty, value); }
    public bool HasError { get => (bool)GetValue(HasErrorProperty); set => SetValue(HasErrorProperty, value); }
    public string? ErrorText { get => (string?)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }
    public ContainerType ContainerType { get => (ContainerType)GetValue(ContainerTypeProperty); set => SetValue(ContainerTypeProperty, value); }
    public bool ShowLeadingView { get => (bool)GetValue(ShowLeadingViewProperty); set => SetValue(ShowLeadingViewProperty, value); }
    public Brush? ContainerBackground { get => (Brush?)GetValue(ContainerBackgroundProperty); set => SetValue(ContainerBackgroundProperty, value); }
    public double OutlineCornerRadius { get => (double)GetValue(OutlineCornerRadiusProperty); set => SetValue(OutlineCornerRadiusProperty, value); }

    static BindableProperty Create<T>(string name) => BindableProperty.Create(name, typeof(T), typeof(SfTextInputLayout), default(T));
}
