namespace PritaVio.Models
{
    /// <summary>
    /// Represent Booking Management option menu
    /// </summary>
    public class BookingHourMenuView
    {
        /// <summary>
        /// The same field name is posted in BookingAddNewPost when an option is booked.
        /// </summary>
        public int StockMasterUOMID { get; set; }
        public string MenuCaption { get; set; }
        /// <summary>
        /// Minute to use for room management purpose, can be free or paid sing minute. 
        /// </summary>
        public int RoomSingMinute { get; set; }
        /// <summary>
        /// Amount in actual room sing time with net selling price, not included tax and service charge
        /// </summary>
        public decimal SellingPrice { get; set; }
        /// <summary>
        /// Indicator whether this menu option came with free food 
        /// </summary>
        public bool HasFreeFood { get; set; }
        /// <summary>
        /// Indicator whether this menu option is more than store business hour, then need to charge for other time as well (e.g. Before store open and after store close still need to charge)
        /// </summary>
        public bool HasOverBusinessHour { get; set; }
        /// <summary>
        /// Any additional description shown to end user
        /// </summary>
        public string Description3 { get; set; }
        /// <summary>
        /// Total amount in this booking process
        /// </summary>
        public decimal AmountIncludeTaxAndServiceCharge { get; set; }
    }
}
