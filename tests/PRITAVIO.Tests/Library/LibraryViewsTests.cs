using Mopups.Services;
using PritaVio.MauiViews.Actions;
using XGENO8.Maui.Controls;

namespace PRITAVIO.Tests.Library;

public class LibraryViewsTests
{
    public LibraryViewsTests() => TestDispatcher.Install();

    static Button FindButton(IVisualTreeElement root, string text) =>
        root.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == text);

    [Fact]
    public async Task Bottom_sheet_opens_with_its_header_and_content_and_closes()
    {
        var content = new Label { Text = "Jalan Ampang" };
        var sheet = new BottomSheet2 { HeaderText = "Outlet Info", BottomSheetContent = content };
        Assert.False(sheet.IsVisible);

        await sheet.OpenBottomSheet();

        Assert.True(sheet.IsVisible);
        Assert.Contains(sheet.GetVisualTreeDescendants(), e => e is Label { Text: "Outlet Info" });
        Assert.Contains(content, sheet.GetVisualTreeDescendants());
        ((IButtonController)FindButton(sheet, "Close")).SendClicked();
        Assert.False(sheet.IsVisible);
    }
}
