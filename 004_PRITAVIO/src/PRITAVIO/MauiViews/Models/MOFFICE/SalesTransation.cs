/*
 * Holds one item's sales and stock figures plus a selling price. It only stores values, so rates
 * and ratios are kept as assigned and never derived here.
 */
using System.ComponentModel.DataAnnotations;

namespace PRITAVIO.MauiViews.Models.MOFFICE
{
    public class SalesTransation
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int QuantitySold { get; set; }
        public decimal AverageInventory { get; set; }
        public int QuantityReceived { get; set; }
        public decimal SellThroughRate { get; set; }
        public decimal StockToSalesRatios { get; set; }
        public decimal SellingPrice { get; set; }
    }
}
