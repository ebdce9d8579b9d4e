// Stand-in for the Mopups library: the stack of open popups, the top one shown over the app by the host.
using Mopups.Pages;

namespace Mopups.Services;

public sealed class MopupService
{
    public static MopupService Instance { get; } = new();

    readonly List<PopupPage> _stack = new();

    /// <summary>Open popups, the last one on top.</summary>
    public IReadOnlyList<PopupPage> PopupStack => _stack;

    public Task PushAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        // The popup lives in the app's window, so its Navigation and resources are the app's.
        page.Parent ??= Application.Current?.Windows.FirstOrDefault();
        _stack.Add(page);
        page.SendAppearing();
        return Task.CompletedTask;
    }

    public Task PopAsync(bool animate = true)
    {
        if (_stack.Count == 0)
            throw new InvalidOperationException("No popup is open.");
        var page = _stack[^1];
        _stack.RemoveAt(_stack.Count - 1);
        page.SendDisappearing();
        return Task.CompletedTask;
    }
}
