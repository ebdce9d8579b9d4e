using System.Runtime.CompilerServices;
using MOFFICE.ViewModels;
using PritaVio.MauiViews.ViewModels;

namespace PRITAVIO.Tests.Library;

public class LibraryRulesTests
{
    [Fact]
    public void Outlet_distance_is_haversine_km_to_two_decimals()
    {
        // The constructor loads outlets from the API; the distance rule needs none of that.
        var vm = (ListWarehouseViewModel)RuntimeHelpers.GetUninitializedObject(typeof(ListWarehouseViewModel));

        Assert.Equal(111.19, vm.CalculateDistance(0, 0, 1, 0));
    }

    [Fact]
    public void Retail_kpis_follow_their_formulas_and_new_items_recalculate_the_rates()
    {
        var kpi = new RetailKPI_ViewModel();

        Assert.Equal(575m / 240m, kpi.InventoryTurnoverRate);
        Assert.Equal(83.18m, Math.Round(kpi.AverageSellThroughRate, 2));
        Assert.Equal(207500m / 345m, kpi.AverageCostPerUnit);
        Assert.Equal(407500m / 575m, kpi.AverageSellingPrice);
        Assert.Equal(150.72m, Math.Round(kpi.DeadStock, 2));
        Assert.Equal(0.5m, kpi.InventoryItems[0].StockToSalesRatios);

        // An item never received adds 0 to the mean sell-through but still counts in it.
        kpi.InventoryItems = new() { new() { QuantitySold = 30, AverageInventory = 10, QuantityReceived = 60 }, new() { QuantitySold = 5, QuantityReceived = 0 } };
        Assert.Equal((3.5m, 25m), (kpi.InventoryTurnoverRate, kpi.AverageSellThroughRate));

        // No items: the mean is not divided by zero.
        kpi.InventoryItems = new();
        Assert.Equal(0, kpi.AverageSellThroughRate);
    }
}
