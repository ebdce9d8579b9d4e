/*
 * Posted input of warehouse, optional pax count and check-in date and time.
 */
using System;

namespace PritaVio.Models
{
    public class BookingDataInputPost
    {
        public int WarehouseID { get; set; }
        public int? TotalPax { get; set; }
        public DateTime CheckInDateTime { get; set; }
    }
}
