using System.Runtime.CompilerServices;
using MOFFICE.ViewModels;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.ViewModels;

namespace PRITAVIO.Tests.Library;

public class LibraryRulesTests
{
    public LibraryRulesTests() => TestDispatcher.Install();

    [Fact]
    public void Outlet_distance_is_haversine_km_to_two_decimals()
    {
        // The constructor loads outlets from the API; the distance rule needs none of that.
        var vm = (ListWarehouseViewModel)RuntimeHelpers.GetUninitializedObject(typeof(ListWarehouseViewModel));

        Assert.Equal(111.19, vm.CalculateDistance(0, 0, 1, 0));
        Assert.Equal(0, vm.CalculateDistance(3.139, 101.6869, 3.139, 101.6869));
    }

    [Fact]
    public void Selecting_a_time_slot_updates_what_is_bound_to_it()
    {
        var slot = new TimeSlotModel { Slot = "14:30" };
        var highlight = new Label { BindingContext = slot };
        highlight.SetBinding(Label.TextProperty, nameof(TimeSlotModel.IsSelected));

        slot.IsSelected = true;

        Assert.Equal("True", highlight.Text);
    }

    [Fact]
    public void Retail_kpis_follow_their_formulas_on_the_sample_stock()
    {
        var kpi = new RetailKPI_ViewModel();

        Assert.Equal(575m / 240m, kpi.InventoryTurnoverRate);
        Assert.Equal(83.18m, Math.Round(kpi.AverageSellThroughRate, 2));
        Assert.Equal(2900m / 345m, kpi.AverageCostPerUnit);
        Assert.Equal(407500m / 575m, kpi.AverageSellingPrice);
        Assert.Equal(42.86m, Math.Round(kpi.DeadStock, 2));
        Assert.Equal(0.5m, kpi.InventoryItems[0].StockToSalesRatios);
    }

    [Fact]
    public void Retail_kpis_are_zero_without_stock()
    {
        var kpi = new RetailKPI_ViewModel { InventoryItems = new() };

        Assert.Equal(0, kpi.InventoryTurnoverRate);
        Assert.Equal(0, kpi.AverageSellThroughRate);
    }
}
