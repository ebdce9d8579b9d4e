// Stand-in for CommunityToolkit.Maui's behaviors: the status bar colour is held for the host, and an
// entry's Completed moves the focus to its NextElement.
namespace CommunityToolkit.Maui.Behaviors;

public class StatusBarBehavior : Behavior<Page>
{
    public Color StatusBarColor { get; set; } = Colors.Transparent;
}

public static class SetFocusOnEntryCompletedBehavior
{
    public static readonly BindableProperty NextElementProperty = BindableProperty.CreateAttached(
        "NextElement", typeof(VisualElement), typeof(SetFocusOnEntryCompletedBehavior), null,
        propertyChanged: (b, oldValue, newValue) =>
        {
            if (b is Entry entry && oldValue == null && newValue != null)
                entry.Completed += (_, _) => GetNextElement(entry)?.Focus();
        });

    public static VisualElement? GetNextElement(BindableObject view) => (VisualElement?)view.GetValue(NextElementProperty);

    public static void SetNextElement(BindableObject view, VisualElement? value) => view.SetValue(NextElementProperty, value);
}
