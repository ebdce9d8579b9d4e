/*
 * Adds display names for the creating, last updating and deleting users to BookingHomeSlider.
 */
namespace PritaVio.Models
{
    public class BookingHomeSliderView : BookingHomeSlider
    {
        public string CreatedByName { get; set; }
        public string LastUpdatedByName { get; set; }
        public string DeletedByName { get; set; }

    }
}
