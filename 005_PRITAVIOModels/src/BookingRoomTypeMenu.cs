/*
 * Pairs a room type's pax limits, room count and table ID list with its BookingHourMenuView
 * options; both lists have no initializer, so they start null.
 */
using System;
using System.Collections.Generic;

namespace PritaVio.Models
{
    /// <summary>
    /// Represent Room Type with menu data - Booking Room Type 
    /// </summary>
    public class BookingRoomTypeMenu
    {
        public int SubmasterId { get; set; }
        public string Description { get; set; }
        public int MinPax { get; set; }
        public int MaxPax { get; set; }
        public int AvailableRoom { get; set; }
        public List<int> PostTableMasterList { get; set; }
        public bool IsDefaultSelected { get; set; }
        public string? WarehouseName { get; set; }
        public List<BookingHourMenuView> HourMenuList { get; set; }
    }
}
