/*
 * Records one purchase: its supplier, amount, date and warehouse. It derives from
 * PropertyChangeModel, and its one constructor fills all four properties.
 */
using System;
using PritaVio.MauiViews.Models;

namespace PRITAVIO.MauiViews.Models.MOFFICE
{
    public class PurchaseAnalysis : PropertyChangeModel
    {
        public string Supplier { get; set; }
        public double PurchaseAmount { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string Warehouse { get; set; }
        /// <summary>
        /// This is the only constructor, so every instance must be given all four values, though
        /// each property stays writable afterwards.
        /// </summary>
        public PurchaseAnalysis(string supplierName, double purchaseAmount, DateTime purchaseDate, string warehouse)
        {
            Supplier = supplierName;
            PurchaseAmount = purchaseAmount;
            PurchaseDate = purchaseDate;
            Warehouse = warehouse;
        }
    }
}
