using System;

namespace PritaVio.Models
{
    public class BookingDTL
    {
        public int ID { get; set; }
        public int BookingID { get; set; }
        public int StockMasterID { get; set; }
        public int StockWarehouseDTID { get; set; }
        public int StockMasterUOMID { get; set; }
        public int UOMID { get; set; }
        /// <summary>
        /// Nullable, so lines without a reference leave it unset.
        /// </summary>
        public int? ReferenceKeyID { get; set; }
        /// <summary>
        /// Represent Stock- or Service-type of SKU.
        /// </summary>
        public byte? LineItemType { get; set; }
        /// <summary>
        /// Represent Normal-, Cover- or Extra-Cover-type of SKU.
        /// </summary>
        public byte? LineType { get; set; }
        /// <summary>
        /// Represent Normal- or System-generated- SKU.
        /// Mainly used for PWP auto give away.
        /// </summary>
        public byte? LineStatus { get; set; }
        /// <summary>
        /// Mainly used for system-generated SKU, e.g PWP
        /// </summary>
        public string? LineSystemDescription { get; set; }
        /// <summary>
        /// Promotion fields are nullable and stay null on lines with no promotion data.
        /// </summary>
        public byte? PromotionType { get; set; }
        public int? PWPID { get; set; }
        public bool? IsFOC { get; set; }
        public byte? PriceType { get; set; }
        public decimal? OriginalPrice { get; set; }
        public decimal? UnitPrice { get; set; }
        public string? UOMCode { get; set; }
        /// <summary>
        /// UOMRate is a decimal, so a unit can convert at a fractional rate. Qty and LineQty are
        /// kept as separate fields.
        /// </summary>
        public decimal? UOMRate { get;set; }
        public decimal? Qty { get; set; }
        public decimal? LineQty { get; set; }

        /// <summary>
        /// This item line discount rate.
        /// </summary>
        public decimal? DiscountRate { get; set; }
        /// <summary>
        /// Item line member discount rate
        /// </summary>
        public decimal? DiscountRate2 { get; set; }
        /// <summary>
        /// A third discount rate, held next to the line rate and the member rate above.
        /// </summary>
        public decimal? DiscountRate3 { get; set; }
        public int? SalesTaxID { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? LineTaxAmt { get; set; }
        /// <summary>
        /// The tax adjustment is stored apart from LineTaxAmt rather than folded into it.
        /// </summary>
        public decimal? LineTaxAmtAdjustment { get; set; }
        /// <summary>
        /// If this item is service charge item
        /// </summary>
        public bool? IsServiceChargeItem { get; set; }

        public decimal? LineServiceChargeAmt { get; set; }
        public decimal? LineDiscountAmt { get; set; }
        public decimal? LineAmt { get; set; }
        /// <summary>
        /// Both amounts are stored, so the tax portion is LineAmt minus LineAmtExcludeTax, e.g.
        /// 10.60 - 10.00 = 0.60.
        /// </summary>
        public decimal? LineAmtExcludeTax { get; set; }

        /// <summary>
        /// After Round adjustment
        /// </summary>
        public decimal? LineRoundAdjAmt { get; set; }
        public decimal? Cost { get; set; }
        /// <summary>
        /// Audit fields: the dates are non-nullable, while the user IDs are nullable.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public  int? CreatedByUserID { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public int? LastUpdatedByUserID { get; set; }
        /// <summary>
        /// A soft-delete flag, so deleted lines can still appear in lists and readers have to
        /// filter them.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
