/*
 * Plain property bag for a new booking; it repeats BookingDataInputPost's three fields and adds
 * fields named as in BookingRoomTypeMenu and BookingHourMenuView.
 */
using System;

namespace PritaVio.Models
{
    public class BookingAddNewPost
    {
        public int MemberID { get; set; }
        public int WarehouseID { get; set; }
        public int? TotalPax { get; set; }
        public DateTime CheckInDateTime { get; set; }
        public int RoomSingMinute { get; set; }
        public int SubmasterID { get; set; }
        
        public int StockMasterUOMID { get; set; }
        public decimal SellingPrice { get; set; }
        public string? Remarks { get; set; }
    }
}
