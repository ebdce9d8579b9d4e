/*
 * Defines a Mopups popup page that carries its own placement and foreground colour as bindable
 * properties, and a helper that closes the topmost popup through the shared MopupService instance.
 * Placement defaults to Fill and the colour to Transparent, so a page with no settings stretches
 * over the whole screen.
 */
using Mopups.Pages;
using Mopups.Services;

namespace PritaVio.MauiViews.Controls;

/// <summary>
/// A popup page that sits on a part of the screen, placed by its Horizontal- and VerticalOptions.
/// </summary>
public class BasePopupPage : PopupPage
{
    /// <summary>
    /// ForegroundColor is only stored here; nothing in this class reads it.
    /// </summary>
    public static readonly BindableProperty ForegroundColorProperty =
        BindableProperty.Create(nameof(ForegroundColor), typeof(Color), typeof(BasePopupPage), Colors.Transparent);

    public static readonly BindableProperty HorizontalOptionsProperty =
        BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(BasePopupPage), LayoutOptions.Fill);

    public static readonly BindableProperty VerticalOptionsProperty =
        BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(BasePopupPage), LayoutOptions.Fill);

    public Color ForegroundColor
    {
        get => (Color)GetValue(ForegroundColorProperty);
        set => SetValue(ForegroundColorProperty, value);
    }

    public LayoutOptions HorizontalOptions
    {
        get => (LayoutOptions)GetValue(HorizontalOptionsProperty);
        set => SetValue(HorizontalOptionsProperty, value);
    }

    public LayoutOptions VerticalOptions
    {
        get => (LayoutOptions)GetValue(VerticalOptionsProperty);
        set => SetValue(VerticalOptionsProperty, value);
    }
}

/// <summary>
/// Awaiting ClosePopup waits until MopupService has finished popping the top page.
/// </summary>
public static class PopupAction
{
    /// <summary>Closes the popup on top.</summary>
    public static Task ClosePopup() => MopupService.Instance.PopAsync();
}
