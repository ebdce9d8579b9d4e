/*
 * Generic post body of an ID, three optional reference IDs, a document number and date, and three
 * numbered sets of reference strings, dates and remarks.
 */
using System;

namespace PritaVio.Models
{
    public class StdApiPost
    {
        public int ID { get; set; }
        /// <summary>
        /// The numbered fields carry no fixed meaning in this class; each caller sets what every
        /// slot holds.
        /// </summary>
        public int? IDReference { get; set; }
        public int? IDReference2 { get; set; }
        public int? IDReference3 { get; set; }
        public string? DocumentNo { get; set; }
        public DateTime? DocumentDate { get; set; }
        public string? DocumentReference { get; set; }
        public string? DocumentReference2 { get; set; }
        public string? DocumentReference3 { get; set; }
        public DateTime? DateReference { get; set; }
        public DateTime? DateReference2 { get; set; }
        public DateTime? DateReference3 { get; set; }
        public string? Remarks { get; set; }
        public string? Remarks2 { get; set; }
        public string? Remarks3 { get; set; }
    }
}
