/*
 * Checks library view models through a binding and through a hosted page, after resetting the API
 * store. The catalogue footer's visibility follows scroll offsets. The tile view model loads
 * outlets and promotions from the API, and a tapped outlet opens its TargetType page as a modal.
 */
using PRITAVIO.Tests.Api;
using PRITAVIO.Tests.Library;
using PRITAVIO.MauiViews.ContentViews.Carousel;
using PritaVio.MauiViews.ViewModels;

namespace PRITAVIO.Tests.LibraryJobs;

/// <summary>In the "api" collection because the hosted and bound ones set process-wide dispatchers.</summary>
[Collection("api")]
public class LibraryViewModelJobTests
{
    public LibraryViewModelJobTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public void Catalogue_footer_bound_to_the_view_model_hides_on_scroll_down_and_shows_on_scroll_up()
    {
        TestDispatcher.Install();
        var vm = new ProductCatalogViewModel();
        var footer = new Label { BindingContext = vm };
        // Because the binding is by property name, the label follows each change the view model
        // raises.
        footer.SetBinding(VisualElement.IsVisibleProperty, nameof(vm.IsFooterVisible));

        vm.ChageFooterVisibility(0);
        Assert.True(footer.IsVisible);
        // Scrolling from 0 to 300 is downward and hides the footer; going back to 120 is upward
        // and shows it again.
        vm.ChageFooterVisibility(300);
        Assert.False(footer.IsVisible);
        vm.ChageFooterVisibility(120);
        Assert.True(footer.IsVisible);
    }

    [Fact]
    public void Outlet_and_promotion_tiles_come_from_the_api_and_a_tapped_outlet_opens_its_page()
    {
        var host = LibraryHost.Start(() => new ContentPage { Content = new BigPicture() });
        var tiles = new ListImageViewModel();
        var carousel = host.Run("wait");
        // Exactly five slides render, with no sixth.
        Assert.Contains("#5", carousel); // MainSliderViewModel's five slides
        Assert.DoesNotContain("#6", carousel);
        Assert.Equal(new[] { "Sunway Pyramid", "Mid Valley", "Bukit Bintang" }, tiles.ListItems.Select(i => i.Title));
        Assert.Equal(9, tiles.ListItems2.Count);

        // The view model cannot know the app's pages: the app sets each item's TargetType.
        tiles.ListItems[1].TargetType = typeof(OutletPage);
        // The tapped item is the Mid Valley tile.
        tiles.TapCommand.Execute(tiles.ListItems[1]);
        host.Run("show");

        // The tap pushes the outlet page as the only modal.
        Assert.IsType<OutletPage>(Assert.Single(host.Window.Navigation.ModalStack));
    }

    /// <summary>
    /// This empty page type serves only to show which type the tap opened.
    /// </summary>
    sealed class OutletPage : ContentPage
    {
    }
}
