/*
 * Plain data holder for one item's inventory figures, such as sales, receipts, stock cost,
 * quantity and age in days. It has no logic, so rates and ratios like SellThroughRate are stored
 * as assigned and never computed here.
 */
namespace PRITAVIO.MauiViews.Models.MOFFICE
{
    public class InventoryItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int QuantitySold { get; set; }
        public decimal AverageInventory { get; set; }
        public int QuantityReceived { get; set; }
        public decimal SellThroughRate { get; set; }
        public decimal StockToSalesRatios { get; set; }
        public decimal TotalUnitCost { get; set; }
        public decimal TotalUnitStockQty { get; set; }
        public double StockAgingDays { get; set; }
        public string? warehouse { get; set; }
    }
}
