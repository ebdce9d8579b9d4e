// Stand-in for DevExpress.Maui.Controls' tab view: a header row of Buttons, one per TabViewItem, over
// the items' contents, of which only the selected one is visible; tapping a header selects its item.
using System.Collections.ObjectModel;

namespace DevExpress.Maui.Controls;

[ContentProperty(nameof(Items))]
public class TabView : ContentView
{
    public static readonly BindableProperty SelectedItemIndexProperty = BindableProperty.Create(
        nameof(SelectedItemIndex), typeof(int), typeof(TabView), 0,
        propertyChanged: (b, _, _) => ((TabView)b).ShowSelected());

    readonly Grid header = new();
    readonly Grid body = new();
    GridLength itemHeaderWidth = GridLength.Star;

    public TabView()
    {
        Items.CollectionChanged += (_, _) => Rebuild();
        Content = new Grid { RowDefinitions = { new(GridLength.Auto), new(GridLength.Star) }, Children = { header, body } };
        Grid.SetRow(body, 1);
    }

    public ObservableCollection<TabViewItem> Items { get; } = new();

    public int SelectedItemIndex
    {
        get => (int)GetValue(SelectedItemIndexProperty);
        set => SetValue(SelectedItemIndexProperty, value);
    }

    public TabViewItem? SelectedItem => SelectedItemIndex >= 0 && SelectedItemIndex < Items.Count ? Items[SelectedItemIndex] : null;

    public GridLength ItemHeaderWidth { get => itemHeaderWidth; set { itemHeaderWidth = value; Rebuild(); } }

    public Color HeaderPanelBackgroundColor { get => header.BackgroundColor; set => header.BackgroundColor = value; }

    public double HeaderPanelHeight { get => header.HeightRequest; set => header.HeightRequest = value; }

    void Rebuild()
    {
        header.Children.Clear();
        header.ColumnDefinitions.Clear();
        body.Children.Clear();
        for (int i = 0; i < Items.Count; i++)
        {
            var item = Items[i];
            int index = i;
            var button = new Button { Text = item.HeaderText, FontSize = item.HeaderFontSize, FontFamily = item.HeaderFontFamily };
            button.Clicked += (_, _) => SelectedItemIndex = index;
            header.ColumnDefinitions.Add(new ColumnDefinition(itemHeaderWidth));
            header.Add(button, i);
            if (item.Content != null)
                body.Add(item.Content);
        }
        ShowSelected();
    }

    void ShowSelected()
    {
        for (int i = 0; i < Items.Count; i++)
            if (Items[i].Content is View content)
                content.IsVisible = i == SelectedItemIndex;
        OnPropertyChanged(nameof(SelectedItem));
    }
}

[ContentProperty(nameof(Content))]
public class TabViewItem
{
    public string? HeaderText { get; set; }

    public double HeaderFontSize { get; set; } = 14;

    public string? HeaderFontFamily { get; set; }

    public View? Content { get; set; }
}
