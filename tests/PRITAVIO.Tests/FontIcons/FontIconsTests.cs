/*
 * Builds the font icons page and reaches its search bar, count label and grouped list by child
 * index, so the test depends on that layout order. It checks the three font groups and the total
 * count. It then checks that typing a code fragment narrows the list to one icon, whose template
 * renders the glyph in its own font.
 */
using Microsoft.Maui.Controls;
using PritaVio.MauiViews.FontIcons;
using PRITAVIO.Tests.Library;

namespace PRITAVIO.Tests.FontIcons;

public class FontIconsTests
{
    [Fact]
    public void PageGroupsIconsByFontAndSearchFiltersThem()
    {
        // The dispatcher is installed first because the page's bindings need one.
        TestDispatcher.Install();
        var page = new FontIconsPage();
        var grid = (Grid)page.Content;
        var counts = (Label)((Grid)grid.Children[1]).Children[0];
        var list = (ListView)grid.Children[2];
        Assert.Equal(["IonIcons", "MaterialDesign", "MaterialDesign2"], ((List<FontIconGroup>)list.ItemsSource).Select(g => g.GroupName));
        Assert.Equal("34 Icons", counts.FormattedText.ToString());

        var search = (SearchBar)((Grid)((Border)grid.Children[0]).Content).Children[0];
        Assert.Equal("Search Icon", search.Placeholder);
        search.Text = "e91";

        var icon = Assert.Single(Assert.Single((List<FontIconGroup>)list.ItemsSource));
        Assert.Equal("1 Icons", counts.FormattedText.ToString());
        var cell = (ViewCell)((DataTemplateSelector)list.ItemTemplate).SelectTemplate(icon, list).CreateContent();
        cell.BindingContext = icon;
        var glyph = (Label)((Layout)cell.View).Children[0];
        Assert.Equal(("\uE916", "MaterialDesign"), (glyph.Text, glyph.FontFamily));
    }
}
