/*
 * Describes one home slider entry with an image, a display order number and an optional redirect,
 * plus audit and soft-delete fields; BookingHomeSliderView extends it with user names.
 */
using System;

namespace PritaVio.Models
{
    public class BookingHomeSlider
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public string ImageURL { get; set; }
        public int DisplaySeqNo { get; set; }
        /// <summary>
        /// IsRedirect is nullable, so a missing value stays distinct from false.
        /// </summary>
        public bool? IsRedirect { get; set; }
        public string? RedirectURL { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? CreatedByUserID { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public int? LastUpdatedByUserID { get; set; }
        public bool? IsDeleted { get; set; }
        public DateTime? DeletedDate { get; set; }
        public int? DeletedUserID { get; set; }
    }
}
