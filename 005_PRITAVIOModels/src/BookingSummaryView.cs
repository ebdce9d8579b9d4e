/*
 * Flattened read view of one booking: header identifiers, outlet and member details, status and
 * type codes with descriptions, timing, pax and money totals, and its lines in two shapes, full
 * BookingDTL rows and reduced BookingDTLView rows.
 */
using System;
using System.Collections.Generic;

namespace PritaVio.Models
{
    public class BookingSummaryView
    {
        public int ID { get; set; }
        public string? BookingNo { get; set; }
        public int WarehouseID { get; set; }
        public string? WarehouseName { get; set; }
        public string? WarehouseType { get; set; }
        public string? WarehouseShortName { get; set; }
        public string? RoomTypeDesc { get; set; }
        /// <summary>
        /// POSTableMasterID is non-nullable, so it reads 0 when unset, unlike the nullable MemberID
        /// below.
        /// </summary>
        public int POSTableMasterID { get; set; }

        public string? POSTableMasterCode { get; set; }
        public int? MemberID { get; set; }
        public string? MemberPhoneNo { get; set; }
        public string? MemberName { get; set; }
        public string? MemberEmailAddress { get; set; }
        /// <summary>
        /// Each status and type ID is paired with a description string; those strings are declared
        /// non-nullable yet start null until assigned.
        /// </summary>
        public int DocumentStatusID { get; set; }
        public string DocumentStatusDesc { get; set; }

        public int DocumentTypeID { get; set; }
        public string DocumentTypeDesc { get; set; }

        public DateTime CreationDate { get; set; }
        public DateTime BookingDateTime { get; set; }
        /// <summary>
        /// Check-in and check-out are nullable while BookingDateTime and CreationDate are not, so
        /// those two read DateTime.MinValue when unset.
        /// </summary>
        public DateTime? CheckInDateTime { get; set; }
        public DateTime? CheckOutDateTime { get; set; }
        public int? TotalPax { get; set; }
        public int? TotalMinutes { get; set; }

        public decimal? TotalNetPaidAmt { get; set; }
        public decimal? TotalTaxAmt { get; set; }

        public decimal? ServiceChargeRate { get; set; }
        public decimal? ServiceChargeAmt { get; set; }
        public decimal? DiscountRate { get; set; }
        public decimal? TotalDiscountAmt { get; set; }
        public decimal? TotalAmt { get; set; }
        public decimal? TotalAmtExcludeTax { get; set; }
        public decimal? DocumentRoundAdjAmt { get; set; }
        public decimal? TotalVoucherAmt { get; set; }
        public bool? IsOKU { get; set; }
        public int? PaymentStatus { get; set; }
        public int? PaymentRefID { get; set; }
        /// <summary>
        /// Both line lists have no initializer and start null.
        /// </summary>
        public List<BookingDTL> ListBookingDTL { get; set; }
        public List<BookingDTLView> ListBookingDTLView { get; set; }
        public int CreatedSourceType { get; set; }
        public string? PhoneNo { get; set; }
        /// <summary>
        /// TotalPaxAdult and TotalPaxKid sit beside TotalPax; nothing here keeps their sum equal to
        /// it.
        /// </summary>
        public int? TotalPaxAdult { get; set; }
        public int? TotalPaxKid { get; set; }
        public decimal? TaxRate { get; set; }
        public string? Remarks { get; set; }


    }
}
