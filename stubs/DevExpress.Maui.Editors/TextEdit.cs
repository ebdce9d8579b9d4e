// Stand-in for DevExpress.Maui.Editors' text editors: Text is two-way with the inner Entry or Editor.
namespace DevExpress.Maui.Editors;

public abstract class InputEditBase : EditBase
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        nameof(Text), typeof(string), typeof(InputEditBase), null, BindingMode.TwoWay,
        propertyChanged: (b, _, newValue) => ((InputEditBase)b).Input.Text = (string?)newValue);

    protected InputEditBase(InputView input)
    {
        Input = input;
        input.TextChanged += (_, e) => Text = e.NewTextValue;
        Content = input;
    }

    protected InputView Input { get; }

    public string? Text
    {
        get => (string?)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public override string? PlaceholderText { get => Input.Placeholder; set => Input.Placeholder = value; }

    public override bool IsReadOnly { get => Input.IsReadOnly; set => Input.IsReadOnly = value; }

    public Keyboard Keyboard { get => Input.Keyboard; set => Input.Keyboard = value; }

    public Color TextColor { get => Input.TextColor; set => Input.TextColor = value; }

    public int MaxCharacterCount { get => Input.MaxLength; set => Input.MaxLength = value; }
}

public class TextEdit : InputEditBase
{
    public TextEdit() : base(new Entry()) { }
}

public class PasswordEdit : InputEditBase
{
    public PasswordEdit() : base(new Entry { IsPassword = true }) { }
}

public class MultilineEdit : InputEditBase
{
    public MultilineEdit() : base(new Editor()) { }

    public int MaxLineCount { get; set; }

    public ReturnType ReturnType { get; set; }
}
