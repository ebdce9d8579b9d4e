/*
 * Reduced booking line shape; Qty is an int here, whereas BookingDTL stores Qty as a nullable
 * decimal.
 */
namespace PritaVio.Models
{
    public class BookingDTLView
    {
        public int ID { get; set; }
        public int StockMasterUOMID { get; set; }
        public string? Description { get; set; }
        public decimal? UnitPrice { get; set; }
        public int? Qty { get; set; }
        public decimal? TotalAmt { get; set; }
    }
}
