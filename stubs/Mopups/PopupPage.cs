// Stand-in for the Mopups library: a page shown on top of the app while it is on MopupService's stack.
using Mopups.Animations;

namespace Mopups.Pages;

public class PopupPage : ContentPage
{
    public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
        BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

    public bool CloseWhenBackgroundIsClicked
    {
        get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
        set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
    }

    /// <summary>How the popup would move in and out; the stand-in only keeps it.</summary>
    public ScaleAnimation? Animation { get; set; }
}
