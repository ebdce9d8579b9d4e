/*
 * Tests two library controls on their own, with the immediate test dispatcher installed for each
 * test. It checks the bottom sheet's visibility when opened and after its Close button is clicked.
 * It also checks the walkthrough's Next button, which advances the bound view model and changes to
 * Get Started on the last slide.
 */
using PritaVio.MauiViews.Onboardings;
using PritaVio.MauiViews.ViewModels.Onboardings;
using XGENO8.Maui.Controls;

namespace PRITAVIO.Tests.Library;

public class LibraryViewsTests
{
    public LibraryViewsTests() => TestDispatcher.Install();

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
        ((IButtonController)sheet.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == "Close")).SendClicked();
        Assert.False(sheet.IsVisible);
    }

    [Fact]
    public void Walkthrough_next_button_walks_the_slides_and_ends_on_get_started()
    {
        var vm = new OnboardingViewModel(new() { new() { Title = "Book" }, new() { Title = "Earn" }, new() { Title = "Redeem" } });
        var page = new WalkthroughImage2Page { BindingContext = vm };
        var next = page.FindByName<Button>("nextBtn");
        Assert.Equal("Next", next.Text);

        ((IButtonController)next).SendClicked();
        // One click moves the position from 0 to 1.
        Assert.Equal((1, "Next"), (vm.Position, next.Text));

        ((IButtonController)next).SendClicked();
        ((IButtonController)next).SendClicked();
        // A third click leaves the position at the last index, 2, and the caption changes to Get
        // Started.
        Assert.Equal((2, "Get Started"), (vm.Position, next.Text));
    }
}
