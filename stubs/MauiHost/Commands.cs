// Device stand-in: the host's commands, turning typed lines into what touches on a phone would raise.
using System.Collections;
using System.Globalization;
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace MauiHost;

public sealed partial class Host
{
    const string Help = "show, type NAME TEXT, click NAME|text, tap NAME|text|#item, pick NAME VALUE, date NAME yyyy-MM-dd, answer BUTTON|text, tab TITLE, back, open TYPE, wait, quit";

    /// <summary>Carries out one command; returns a message for the screen, or null.</summary>
    string? Execute(string command)
    {
        var (verb, rest) = Split(command);
        var (name, value) = Split(rest);
        var target = rest.Trim('"');
        return verb switch
        {
            "show" or "wait" => null,
            "type" => TypeIn(name, value),
            "click" => Click(target),
            "tap" => Tap(target),
            "pick" => Pick(name, value),
            "date" => Date(name, value),
            "answer" => PendingDialog is { } dialog ? dialog.Answer(target) : "no alert to answer",
            "tab" => Tab(target),
            "back" => Back(),
            "open" => Open(target),
            _ => $"unknown command '{verb}'; commands: {Help}",
        };
    }

    /// <summary>First word (or "quoted words") and the rest.</summary>
    static (string, string) Split(string s)
    {
        s = s.Trim();
        var end = s.StartsWith('"') ? s.IndexOf('"', 1) : -1;
        if (end > 0) return (s[1..end], s[(end + 1)..].Trim());
        var space = s.IndexOf(' ');
        return space < 0 ? (s, "") : (s[..space], s[(space + 1)..].Trim());
    }

    static bool Same(string? a, string? b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A visible element of the top page by x:Name (the name scopes of the page and of each element
    /// with its own, e.g. ContentViews), StyleId or AutomationId, else by its text or placeholder.
    /// </summary>
    Element? Find(string target, Func<Element, bool>? prefer = null)
    {
        var nodes = Nodes(TopPage).Select(n => n.Element).ToList();
        foreach (var e in nodes)
            if (NameScope.GetNameScope(e) is { } scope && scope.FindByName(target) is Element found && nodes.Contains(found)) return found;
        return nodes.FirstOrDefault(e => e.StyleId == target || e.AutomationId == target)
            ?? nodes.Where(e => Same(TextOf(e), target)).OrderBy(e => prefer?.Invoke(e) == true ? 0 : 1).FirstOrDefault();
    }

    static string? TextOf(Element e) => e switch { Label l => Text(l), Button b => b.Text, InputView i => i.Placeholder, _ => null };

    static IEnumerable<Element> Subtree(Element e) =>
        new[] { e }.Concat(((IVisualTreeElement)e).GetVisualTreeDescendants().OfType<Element>());

    static string NotFound(string target) => $"no visible '{target}' on this page";

    string? TypeIn(string name, string text)
    {
        if (Find(name) is not { } e) return NotFound(name);
        var input = Subtree(e).FirstOrDefault(x => x is InputView || (x is not (Label or Button) && x.GetType().GetProperty("Text", typeof(string))?.CanWrite == true));
        if (input == null) return $"'{name}' takes no text";
        if (input is VisualElement { IsEnabled: false } || Get(input, "IsReadOnly") is true) return $"'{name}' is read-only";
        input.GetType().GetProperty("Text", typeof(string))!.SetValue(input, text);
        return null;
    }

    string? Click(string target) => Find(target, e => e is IButtonController) switch
    {
        null => NotFound(target),
        VisualElement { IsEnabled: false } => $"'{target}' is disabled",
        IButtonController button => Do(button.SendClicked),
        var e => TapOn(e),
    };

    static string? Do(Action action) { action(); return null; }

    static readonly MethodInfo sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!;

    string? Tap(string target)
    {
        if (target.StartsWith('#') && int.TryParse(target[1..], out var n))
        {
            Nodes(TopPage);
            if (n < 1 || n > items.Count) return $"no item {target}";
            var item = items[n - 1];
            var tappable = Subtree(item.View).OfType<View>().FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            return tappable != null ? TapOn(tappable) : Select(item);
        }
        return Find(target, e => e is View v && v.GestureRecognizers.Count > 0) is { } e ? TapOn(e) : NotFound(target);
    }

    /// <summary>A touch on an element: the nearest tap gesture up the tree gets it, else the list item it is in.</summary>
    string? TapOn(Element e)
    {
        switch (e)
        {
            case IButtonController button: return Do(button.SendClicked);
            case Switch toggle: return Do(() => toggle.IsToggled = !toggle.IsToggled);
            case CheckBox box: return Do(() => box.IsChecked = !box.IsChecked);
        }
        for (var p = e; p != null && p is not Page; p = p.Parent)
        {
            if (p is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } tap)
                return Do(() => sendTapped.Invoke(tap, [view, null]));
            if (items.FirstOrDefault(i => i.View == p) is { } item) return Select(item);
        }
        return "nothing reacts to a tap there";
    }

    /// <summary>Selecting a list item, as the platform does when an item without a gesture is touched.</summary>
    static string? Select(ListItem item)
    {
        switch (item.List)
        {
            // A tap on a carousel item makes it CurrentItem here, whereas on a device tapping does
            // not change a CarouselView's current item; only swiping or setting Position does.
            case CarouselView carousel: carousel.CurrentItem = item.Item; return null;
            case SelectableItemsView { SelectionMode: SelectionMode.Single } list: list.SelectedItem = item.Item; return null;
            case SelectableItemsView { SelectionMode: SelectionMode.Multiple } list:
                if (!list.SelectedItems.Remove(item.Item)) list.SelectedItems.Add(item.Item);
                return null;
            case ListView list:
                list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().IndexOf(item.Item), null);
                return null;
            default: return "the item reacts to nothing";
        }
    }

    string? Pick(string name, string value)
    {
        if (Find(name) is not { } e) return NotFound(name);
        foreach (var x in Subtree(e))
        {
            if (x is Picker picker)
            {
                var index = picker.Items.ToList().FindIndex(i => Same(i, value));
                if (index < 0) return $"'{name}' has no choice '{value}'";
                picker.SelectedIndex = index;
                return null;
            }
            if (Get(x, "ItemsSource") is IEnumerable source && x.GetType().GetProperty("SelectedItem") is { CanWrite: true } selected)
            {
                var item = source.Cast<object>().FirstOrDefault(i => Same(i?.ToString(), value));
                if (item == null) return $"'{name}' has no choice '{value}'";
                selected.SetValue(x, item);
                return null;
            }
        }
        return $"'{name}' has nothing to pick";
    }

    string? Date(string name, string value)
    {
        if (Find(name) is not { } e) return NotFound(name);
        if (!DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) return "date wants yyyy-MM-dd";
        var property = Subtree(e).Select(x => (x, p: x.GetType().GetProperty("Date")))
            .FirstOrDefault(t => t.p is { CanWrite: true } && (t.p.PropertyType == typeof(DateTime) || t.p.PropertyType == typeof(DateTime?)));
        if (property.p == null) return $"'{name}' takes no date";
        if (Get(property.x, "IsReadOnly") is true) return $"'{name}' is read-only";
        property.p.SetValue(property.x, date);
        return null;
    }

    string? Tab(string title)
    {
        if (Window.Navigation.ModalStack.Count == 0 && !Popups().Any() && Window.Page is Shell shell)
        {
            if (shell.CurrentItem?.Items.FirstOrDefault(s => Same(s.Title, title)) is { } section)
                return Do(() => ((IShellItemController)shell.CurrentItem).ProposeSection(section, true));
            if (shell.CurrentItem?.CurrentItem?.Items.FirstOrDefault(c => Same(c.Title, title)) is { } content)
                return Do(() => shell.CurrentItem.CurrentItem.CurrentItem = content);
            if (shell.Items.FirstOrDefault(i => Same(i.Title, title)) is { } item)
                return Do(() => shell.CurrentItem = item);
        }
        // A tab view (stand-in) draws its headers as buttons.
        return Nodes(TopPage).Select(n => n.Element).OfType<Button>().FirstOrDefault(b => Same(b.Text, title)) is IButtonController header
            ? Do(header.SendClicked) : $"no tab '{title}'";
    }

    /// <summary>The back key: closes what is on top (modal, popup), else the page handles it (Shell/NavigationPage pop).</summary>
    string? Back()
    {
        if (Window.Navigation.ModalStack.Count > 0) return Fire(Window.Navigation.PopModalAsync());
        var (service, type) = MopupService();
        if (Popups().Any())
        {
            var pop = service!.GetType().GetMethod("PopAsync") ?? type!.GetMethod("PopAsync")!;
            return Fire((Task)pop.Invoke(service, pop.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : true).ToArray())!);
        }
        // When no page handles the back key, the host only reports it and keeps running, whereas
        // on Android the app would leave the foreground.
        return Window.Page?.SendBackButtonPressed() == true ? null : "(back would leave the app)";
    }

    /// <summary>Shows a page (or a view, in a page) that nothing links to, by type name from the app's assemblies.</summary>
    string? Open(string typeName)
    {
        foreach (var reference in Application.GetType().Assembly.GetReferencedAssemblies()) Assembly.Load(reference);
        var types = AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic && a.GetName().Name is { } n && !n.StartsWith("System") && !n.StartsWith("Microsoft"))
            .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.OfType<Type>(); } })
            .Where(t => !t.IsAbstract && (typeof(Page).IsAssignableFrom(t) || typeof(View).IsAssignableFrom(t)) && t.GetConstructor(Type.EmptyTypes) != null)
            .ToList();
        var type = types.FirstOrDefault(t => t.FullName == typeName) ?? types.FirstOrDefault(t => t.Name == typeName);
        if (type == null) return $"no page or view type '{typeName}'";
        var created = Activator.CreateInstance(type)!;
        var page = created as Page ?? new ContentPage { Title = type.Name, Content = (View)created };
        return Window.Navigation.ModalStack.Count == 0 && Window.Page is Shell shell
            ? Fire(shell.Navigation.PushAsync(page)) : Fire(Window.Navigation.PushModalAsync(page));
    }

    /// <summary>Lets a navigation task run on; its failure is printed like any other.</summary>
    string? Fire(Task task)
    {
        task.ContinueWith(t => Log($"[error] {t.Exception!.InnerException?.GetType().Name}: {t.Exception.InnerException?.Message}"),
            TaskContinuationOptions.OnlyOnFaulted);
        return null;
    }
}
