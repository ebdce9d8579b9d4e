/*
 * Computes retail inventory and sales KPIs and exposes them as bindable properties that raise
 * PropertyChanged. The constructor fills InventoryItems and SalesTrans with sample data, then runs
 * the calculation methods. Each method reads one of the two collections and writes its result
 * through a property setter, so the UI is notified. InventoryItems must be set before the
 * calculations run, because they read its Count or enumerate it. CalculateAverageSellingPrice
 * likewise needs SalesTrans to be set first. Replacing InventoryItems reruns only the turnover and
 * sell-through calculations.
 */
using MOFFICE.Models;
using System.ComponentModel;
using PritaVio.MauiViews.ViewModels.Base;
using System.Runtime.CompilerServices;
using PRITAVIO.MauiViews.Models.MOFFICE;
using System.Collections.ObjectModel;

namespace MOFFICE.ViewModels
{
    public class RetailKPI_ViewModel : BaseViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// These backing fields are written only by their property setters, so every change goes
        /// through OnPropertyChanged.
        /// </summary>
        private decimal _stockToSalesRatio;
        private decimal _inventoryTurnoverRate;
        private decimal _averageSellThroughRate;
        private ObservableCollection<InventoryItem> _inventoryItems;
        private ObservableCollection<SalesTransation> _salesTrans;
        private ObservableCollection<InventoryItem> _costPerUnit;
        private decimal _averageCostPerUnit;
        private decimal _averageSellingPrice;
        private decimal _deadStock;


        public decimal InventoryTurnoverRate
        {
            get => _inventoryTurnoverRate;
            // The setter is private because in this class the value comes only from
            // CalculateInventoryTurnoverRate.
            private set
            {
                _inventoryTurnoverRate = value;
                OnPropertyChanged();
            }
        }

        public decimal AverageSellThroughRate
        {
            get => _averageSellThroughRate;
            private set
            {
                _averageSellThroughRate = value;
                OnPropertyChanged();
            }
        }
        public decimal StockToSalesRatio
        {
            get => _stockToSalesRatio;
            set
            {
                _stockToSalesRatio = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<SalesTransation> SalesTrans
        {
            get => _salesTrans;
            set
            {
                // Assigning a new sales collection does not rerun CalculateAverageSellingPrice, so
                // AverageSellingPrice keeps its old value until that method is called again.
                _salesTrans = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<InventoryItem> InventoryItems
        {
            get => _inventoryItems;
            set
            {
                _inventoryItems = value;
                OnPropertyChanged();
                // Only turnover and sell-through run again here. AverageCostPerUnit, DeadStock and
                // the per-item stock-to-sales ratios keep their previous values. Adding items to
                // or removing items from the existing collection never reaches this setter, so
                // none of the figures update.
                CalculateInventoryTurnoverRate(); // recalculate when items change			
                CalculateInventorySellThruRate();
            }
        }
        public ObservableCollection<InventoryItem> CostPerUnit
        {
            get => _costPerUnit;
            set
            {
                _costPerUnit = value;
                OnPropertyChanged();
            }
        }

        public decimal AverageCostPerUnit
        {
            get => _averageCostPerUnit;
            set
            {
                // This setter and the two below it raise the notification only when the value
                // actually changes. The setters above raise it on every assignment.
                if (_averageCostPerUnit != value)
                {
                    _averageCostPerUnit = value;
                    OnPropertyChanged();
                }
            }
        }

        public decimal AverageSellingPrice
        {
            get => _averageSellingPrice;
            set
            {
                if (_averageSellingPrice != value)
                {
                    _averageSellingPrice = value;
                    OnPropertyChanged();
                }
            }
        }
        public decimal DeadStock
        {
            get => _deadStock;
            set
            {
                if (_deadStock != value)
                {
                    _deadStock = value;
                    OnPropertyChanged();
                }
            }
        }

        public RetailKPI_ViewModel()
        {
            // This assignment goes through the setter, which already runs turnover and
            // sell-through. SalesTrans is still null at that point, which is fine because both of
            // those methods read only InventoryItems.
            InventoryItems = new ObservableCollection<InventoryItem>
        {
            new InventoryItem { Id=1,Name = "Laptop", QuantitySold = 100, AverageInventory=50, QuantityReceived=120, StockAgingDays = 30, TotalUnitCost = 1000, TotalUnitStockQty=70},
            new InventoryItem { Id=2,Name = "Smartphone", QuantitySold = 200, AverageInventory=75, QuantityReceived=220, StockAgingDays = 90, TotalUnitCost = 800, TotalUnitStockQty=95 },
            new InventoryItem { Id=3,Name = "Tablet", QuantitySold = 75, AverageInventory=30, QuantityReceived=100, StockAgingDays = 120, TotalUnitCost = 600, TotalUnitStockQty=55 },
            new InventoryItem { Id=4, Name = "Smartwatch", QuantitySold = 50, AverageInventory=25, QuantityReceived=60, StockAgingDays = 190, TotalUnitCost = 300, TotalUnitStockQty=35 },
            new InventoryItem { Id=5,Name = "Headphones", QuantitySold = 150, AverageInventory=60, QuantityReceived=180, StockAgingDays = 90, TotalUnitCost = 200, TotalUnitStockQty=90 }
        };

            SalesTrans = new ObservableCollection<SalesTransation>
        {
            new SalesTransation { Id=1,Name = "Laptop", QuantitySold = 100, AverageInventory=50, QuantityReceived=120, SellingPrice=1200 },
            new SalesTransation { Id=2,Name = "Smartphone", QuantitySold = 200, AverageInventory=75, QuantityReceived=220, SellingPrice=900 },
            new SalesTransation { Id=3,Name = "Tablet", QuantitySold = 75, AverageInventory=30, QuantityReceived=100, SellingPrice=700 },
            new SalesTransation { Id=4,Name = "Smartwatch", QuantitySold = 50, AverageInventory=25, QuantityReceived=60, SellingPrice=350 },
            new SalesTransation { Id=5,Name = "Headphones", QuantitySold = 150, AverageInventory=60, QuantityReceived=180, SellingPrice=250 }
        };
            // These run after both collections are filled.
            CalculateInventoryTurnoverRate(); // recalculate when items change			
            // Turnover and sell-through already ran from the InventoryItems setter, so these two
            // calls repeat them with the same data.
            CalculateInventorySellThruRate();
            CalculateAverageSellingPrice();
            CalculateStockToSalesRatio();
            CalculateAverageCostPerUnit();
            Calculate_DeadStock();
        }
        private void CalculateAverageSellingPrice()
        {
            if (SalesTrans.Count > 0)
            {
                decimal totalSellingPrice = 0;
                int totalQuantitySold = 0;

                foreach (SalesTransation item in SalesTrans)
                {
                    // Each price is multiplied by its quantity, so items that sell more units
                    // weigh more. The sample totals 407500 over 575 units, about 708.70.
                    totalSellingPrice += item.SellingPrice * item.QuantitySold;
                    totalQuantitySold += item.QuantitySold;
                }


                // A non-empty list whose quantities sum to zero falls back to 0 instead of
                // dividing by zero.
                if (totalQuantitySold > 0)
                {
                    AverageSellingPrice = totalSellingPrice / totalQuantitySold; // weighted average
                }
                else
                {
                    AverageSellingPrice = 0;
                }
            }
            else
            {
                AverageSellingPrice = 0;
            }
        }
        private void Calculate_DeadStock()
        {
            var totalStockQty = InventoryItems.Sum(item => item.TotalUnitStockQty);
            // The zero check on the total stock quantity prevents a division by zero below.
            if (totalStockQty != 0)
            {
                var agingDays = InventoryItems.Sum(item => item.StockAgingDays);

                // Every item counts. The sample gives 520 / 345 * 100, about 150.72. The double
                // result is cast back to decimal.
                DeadStock = (decimal)(agingDays / (double)totalStockQty * 100d);
            }
            else
            {
                DeadStock = 0;
            }
        }

        private void CalculateAverageCostPerUnit()
        {
            if (InventoryItems.Count > 0)
            {
                decimal totalCost = 0;
                // totalStockQty is decimal, so the final division is carried out in decimal.
                decimal totalStockQty = 0;

                foreach (InventoryItem item in InventoryItems)
                {
                    totalCost += item.TotalUnitCost * item.TotalUnitStockQty;
                    totalStockQty += item.TotalUnitStockQty;
                }

                if (totalStockQty > 0)
                {
                    // Each unit cost is weighted by its stock quantity. The sample gives 207500 /
                    // 345, about 601.45.
                    AverageCostPerUnit = totalCost / totalStockQty; // weighted average
                }
                else
                {
                    AverageCostPerUnit = 0;
                }
            }
            else
            {
                AverageCostPerUnit = 0;
            }
        }
        private void CalculateStockToSalesRatio()
        {
            // Writes a ratio onto each item's StockToSalesRatios and does not assign the view
            // model's StockToSalesRatio property. Items with no sales get 0, which avoids dividing
            // by zero.
            foreach (var item in InventoryItems)
            {
                if (item.QuantitySold > 0)
                {
                    item.StockToSalesRatios = item.AverageInventory / item.QuantitySold;
                }
                else
                {
                    item.StockToSalesRatios = 0;
                }
            }
        }
        /// <summary>
        /// Turnover here is total units sold over total average inventory across all items, not a
        /// mean of per-item turnovers. The sample gives 575 / 240, about 2.40. An empty list gives
        /// 0.
        /// </summary>
        private void CalculateInventoryTurnoverRate()
        {
            if (InventoryItems.Count == 0)
            {
                InventoryTurnoverRate = 0;
                return;
            }

            decimal totalQuantitySold = InventoryItems.Sum(item => item.QuantitySold);
            decimal totalAverageInventory = InventoryItems.Sum(item => item.AverageInventory);

            // A non-empty list whose AverageInventory values sum to zero yields 0 instead of
            // dividing by zero.
            if (totalAverageInventory == 0)
            {
                InventoryTurnoverRate = 0;
                return;
            }

            InventoryTurnoverRate = totalQuantitySold / totalAverageInventory;
        }

        /// <summary>
        /// Stores each item's sell-through percentage on the item itself and sets
        /// AverageSellThroughRate to the plain mean of those percentages.
        /// </summary>
        private void CalculateInventorySellThruRate()
        {
            if (InventoryItems.Count == 0)
            {
                AverageSellThroughRate = 0;
                return;
            }

            decimal totalSellThru = 0;

            foreach (var item in InventoryItems)
            {
                if (item.QuantityReceived > 0)
                {
                    // The decimal cast on QuantitySold makes this a decimal division. Laptop gives
                    // 100 / 120 * 100, about 83.33.
                    item.SellThroughRate = (decimal)item.QuantitySold / item.QuantityReceived * 100;
                    totalSellThru += item.SellThroughRate;
                }
                else
                {
                    item.SellThroughRate = 0;
                }
            }

            // The divisor is the full item count, so items with no units received enter the mean
            // as 0 and pull it down. The sample averages 83.33, 90.91, 75, 83.33 and 83.33 to
            // about 83.18.
            AverageSellThroughRate = totalSellThru / InventoryItems.Count;
        }


        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter can call this
        /// without arguments and listeners receive the right property name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
