/*
 * Holds one optional slot value as a string; nothing here parses its format.
 */
namespace PritaVio.Models
{
    public class BookingTimeSlotList
    {
        public string? Slot { get; set; }
    }
}
