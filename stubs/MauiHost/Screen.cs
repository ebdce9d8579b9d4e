// Device stand-in: the text screen of the host (what a phone would draw, one line an element).
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace MauiHost;

public sealed partial class Host
{
    /// <summary>A visible element in tree order; Item is the list item (1-based) it belongs to, 0 for none.</summary>
    public record Node(Element Element, int Item, string? Line);
    /// <summary>A realised list item: the list, its item, and the view made from the item template.</summary>
    public record ListItem(Element List, object Item, View View);

    readonly ConditionalWeakTable<Element, Dictionary<object, View>> realised = new();
    List<ListItem> items = new();

    /// <summary>The page on top: the last modal, else the last Mopups popup, else the Shell's (or window's) page.</summary>
    public Page? TopPage => Current(Window.Navigation.ModalStack.LastOrDefault()) ?? Popups().LastOrDefault() ?? Current(Window.Page);

    static Page? Current(Page? page) => page switch
    {
        Shell shell => ShellPage(shell),
        NavigationPage navigation => navigation.CurrentPage,
        FlyoutPage flyout => Current(flyout.Detail),
        TabbedPage tabs => Current(tabs.CurrentPage),
        _ => page,
    };

    static Page? ShellPage(Shell shell)
    {
        // Shell shows a tab's page by realising its content, as the platform's Shell renderer does.
        if (shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content) content.GetOrCreateContent();
        return shell.CurrentPage;
    }

    /// <summary>The Mopups popup stack, read by reflection so the host works with or without Mopups loaded.</summary>
    static (object? Service, Type? Type) MopupService()
    {
        var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("Mopups.Services.MopupService")).FirstOrDefault(t => t != null);
        var instance = type?.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public);
        return (instance?.GetValue(null), instance?.PropertyType);
    }
    static IEnumerable<Page> Popups()
    {
        var (service, type) = MopupService();
        if (service == null) return [];
        var stack = service.GetType().GetProperty("PopupStack") ?? type!.GetProperty("PopupStack");
        return stack?.GetValue(service) as IEnumerable<Page> ?? [];
    }

    /// <summary>The screen: the top page, its title, tabs, the visible elements, list items and any pending dialog.</summary>
    public string Screen()
    {
        var top = TopPage;
        var text = new StringBuilder();
        var where = Window.Navigation.ModalStack.Count > 0 ? " (modal)" : Popups().Any() ? " (popup)" : "";
        text.AppendLine($"== {top?.GetType().Name} \"{top?.Title}\"{where}");
        if (where == "" && Window.Page is Shell { CurrentItem: { } bar } && bar.Items.Count > 1)
            text.AppendLine("tabs: " + string.Join(" | ", bar.Items.Select(s => s.Title + (s == bar.CurrentItem ? "*" : ""))));
        if (where == "" && Window.Page is Shell { CurrentItem.CurrentItem: { Items.Count: > 1 } section })
            text.AppendLine("top tabs: " + string.Join(" | ", section.Items.Select(c => c.Title + (c == section.CurrentItem ? "*" : ""))));
        var nodes = Nodes(top);
        for (var i = 0; i < nodes.Count; i++)
        {
            if (nodes[i].Item == 0) { if (nodes[i].Line != null) text.AppendLine(nodes[i].Line); continue; }
            var item = nodes.Skip(i).TakeWhile(n => n.Item == nodes[i].Item).ToList();
            // A carousel shows one slide at a time: the current one is marked.
            var current = items[nodes[i].Item - 1] is { List: CarouselView carousel } slide && Equals(slide.Item, carousel.ItemsSource?.Cast<object>().ElementAtOrDefault(carousel.Position)) ? "*" : "";
            text.AppendLine($"#{nodes[i].Item}{current} " + string.Join(" | ", item.Select(n => n.Line).OfType<string>()));
            i += item.Count - 1;
        }
        if (PendingDialog is { } dialog) text.AppendLine(dialog.ToString());
        return text.ToString();
    }

    /// <summary>The visible elements of a page in tree order, realising list items from their templates.</summary>
    public List<Node> Nodes(Element? root)
    {
        var nodes = new List<Node>();
        items = new();
        if (root != null) Walk(root, 0, null, nodes);
        return nodes;
    }

    void Walk(Element e, int item, string? selectedHeader, List<Node> nodes)
    {
        if (e is VisualElement { IsVisible: false }) return;
        nodes.Add(new Node(e, item, Line(e, selectedHeader)));
        // A tab view (stand-in) shows its headers as buttons: the selected one is marked.
        if (Get(e, "SelectedItemIndex") is int index && Get(e, "Items") is IEnumerable tabs)
            selectedHeader = Get(tabs.Cast<object>().ElementAtOrDefault(index), "HeaderText") as string;
        switch (e)
        {
            case ItemsView list:
                Realise(list, list.ItemsSource, list.ItemTemplate, selectedHeader, nodes);
                if (list.ItemsSource?.Cast<object>().Any() != true && list.EmptyView is { } empty)
                    if (empty is View view) Walk(view, item, selectedHeader, nodes); else nodes.Add(new Node(list, item, empty.ToString()));
                return;
            case ListView { IsGroupingEnabled: true } list:
                // A grouped list shows each group's header row, then the group's items.
                Realise(list, list.ItemsSource?.Cast<IEnumerable>().SelectMany(g => g.Cast<object>().Prepend(new GroupHeader(list, g))), list.ItemTemplate, selectedHeader, nodes);
                return;
            case ListView list: Realise(list, list.ItemsSource, list.ItemTemplate, selectedHeader, nodes); return;
            case Layout layout when BindableLayout.GetItemsSource(layout) != null:
                foreach (var child in layout.Children.OfType<View>())
                {
                    items.Add(new ListItem(layout, child.BindingContext, child));
                    Walk(child, items.Count, selectedHeader, nodes);
                }
                return;
        }
        foreach (var child in ((IVisualTreeElement)e).GetVisualChildren().OfType<Element>().ToList())
            Walk(child, item, selectedHeader, nodes);
    }

    void Realise(Element list, IEnumerable? source, DataTemplate? template, string? selectedHeader, List<Node> nodes)
    {
        var views = realised.GetOrCreateValue(list);
        var objects = source?.Cast<object>().ToList() ?? [];
        foreach (var gone in views.Keys.Except(objects).ToList()) views.Remove(gone);
        foreach (var obj in objects)
        {
            var (header, context) = obj is GroupHeader h ? (h, h.Group) : (null, obj);
            if (!views.TryGetValue(obj, out var view))
            {
                var use = header != null ? header.List.GroupHeaderTemplate : template;
                var content = (use is DataTemplateSelector selector ? selector.SelectTemplate(context, list) : use)?.CreateContent();
                if (content is BindableObject bindable) bindable.BindingContext = context;
                view = content switch { View v => v, ViewCell cell => cell.View, _ => new Label { Text = obj.ToString() } };
                view.BindingContext = context;
                view.Parent = list;
                views[obj] = view;
            }
            if (header != null) { Walk(view, 0, selectedHeader, nodes); continue; }
            items.Add(new ListItem(list, obj, view));
            Walk(view, items.Count, selectedHeader, nodes);
        }
    }

    /// <summary>The header row of a group in a grouped list; without a header template it shows the GroupDisplayBinding.</summary>
    record GroupHeader(ListView List, object Group)
    {
        public override string ToString() => $"{(List.GroupDisplayBinding is Binding { Path: { } path } ? Get(Group, path) : Group)}";
    }

    string? Line(Element e, string? selectedHeader)
    {
        var name = NameOf(e);
        string named(string text) => name == null ? text : $"{name}: {text}";
        return e switch
        {
            Label label => Text(label) is { Length: > 0 } t ? t : null,
            InputView input => $"[{InputName(input)}: {(input is Entry { IsPassword: true } ? new string('*', input.Text?.Length ?? 0) : input.Text)}]",
            Button button => $"<{named(button.Text)}>{(button.Text == selectedHeader ? "*" : "")}",
            ImageButton image => $"<{named("image " + (image.Source as UriImageSource)?.Uri)}>",
            Image { Source: UriImageSource source } => $"(image {source.Uri})",
            WebView { Source: UrlWebViewSource source } => $"(web {source.Url})",
            Switch toggle => $"[{named(toggle.IsToggled ? "on" : "off")}]",
            CheckBox box => $"[{named(box.IsChecked ? "checked" : "unchecked")}]",
            Picker picker => $"[{named(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "")}]",
            DatePicker date => $"[{named($"{date.Date:yyyy-MM-dd}")}]",
            _ when e.GetType().Name.Contains("Barcode") && Get(e, "Value") is string value => $"(barcode {value})",
            _ when e.GetType().Name.Contains("Rating") && (Get(e, "Value") ?? Get(e, "Rating")) is { } rating => $"[{named("rating " + rating)}]",
            _ when e.GetType().GetProperty("HeaderText") != null && e.GetType().Name.Contains("Sheet") => $"-- sheet: {Get(e, "HeaderText")} --",
            _ => null,
        };
    }

    /// <summary>A label's text on one line, without icon-font glyphs (private use characters).</summary>
    static string? Text(Label label) =>
        string.Concat((label.FormattedText is { } formatted ? string.Concat(formatted.Spans.Select(s => s.Text)) : label.Text ?? "")
            .Select(c => c is >= '\uE000' and <= '\uF8FF' ? ' ' : c == '\n' ? ' ' : c)).Trim();

    /// <summary>An entry's name: its own, else that of the wrapper around it (e.g. a stand-in text edit), else its placeholder.</summary>
    string InputName(InputView input)
    {
        for (Element? e = input; e != null && (e == input || e is not (Layout or Page or ItemsView)); e = e.Parent)
            if (NameOf(e) is { } name) return name;
        return input.Placeholder is { Length: > 0 } placeholder ? placeholder : "entry";
    }

    static readonly MethodInfo nameOf = typeof(NameScope).GetMethod("NameOf", BindingFlags.Instance | BindingFlags.NonPublic)!;

    /// <summary>The x:Name of an element (from the name scopes above it), else its StyleId or AutomationId.</summary>
    static string? NameOf(Element e)
    {
        for (Element? p = e; p != null; p = p.Parent)
            if (NameScope.GetNameScope(p) is NameScope scope && nameOf.Invoke(scope, [e]) is string name) return name;
        return e.StyleId is { Length: > 0 } id ? id : e.AutomationId is { Length: > 0 } automation ? automation : null;
    }

    static object? Get(object? o, string property) =>
        o?.GetType().GetProperties().FirstOrDefault(p => p.Name == property && p.GetIndexParameters().Length == 0)?.GetValue(o);
}
