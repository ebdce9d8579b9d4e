/*
 * Describes a warehouse record. It holds identity and contact details, address lines with SM_
 * location keys, tax and service charge settings, business hours, booking and discount defaults,
 * sync state, activity and audit fields, and reference codes. It stores values only and has no
 * logic, so nothing keeps related fields consistent, such as IsTaxable, InclusiveTax and
 * TaxableDateStart.
 */
namespace PritaVio.Models;
public class Warehouse
{
    public int ID { get; set; }
    public string? Code { get; set; }
    public string? RegisterNo { get; set; }
    public string Name { get; set; }
    public string? Address { get; set; }
    public string? BusinessPhone { get; set; }
    public string? MobilePhone { get; set; }
    public string? FaxNumber { get; set; }
    public decimal? DefaultTaxRate { get; set; }
    public decimal? DefaultServiceChargeRate { get; set; }
    public string? Image { get; set; }
    /// <summary>
    /// Latitude and Longitude are strings, so any distance calculation must parse them first;
    /// Distance itself is a non-nullable double that the class never computes, and it reads 0 when
    /// unset.
    /// </summary>
    public string? Latitude { get; set; }
    public string? Longitude { get; set; }
    public int? SalesPriceType { get; set; }
    /// <summary>
    /// BusinessHoursFrom and BusinessHoursTo are nullable TimeSpan values, and the class does not
    /// relate them to each other.
    /// </summary>
    public TimeSpan? BusinessHoursFrom { get; set; }
    public TimeSpan? BusinessHoursTo { get; set; }
    public string? NatureOfBusiness { get; set; }
    public string? ShortName { get; set; }
    public string? ShortAddress { get; set; }
    public double Distance { get; set; }
    public string? Address2 { get; set; }
    public string? Address3 { get; set; }
    public string? Address4 { get; set; }
    public string? Address5 { get; set; }
    public string? PostCode { get; set; }
    public int? SM_City { get; set; }
    public int? SM_State { get; set; }
    public int? SM_Area { get; set; }
    public int? SM_Country { get; set; }
    public string? BusinessPhone2 { get; set; }
    public string? BusinessPhone3 { get; set; }
    public string? MobilePhone2 { get; set; }
    public string? MobilePhone3 { get; set; }
    public string? FaxNumber2 { get; set; }
    public string? EmailAddress { get; set; }
    public string? EmailAddress2 { get; set; }
    public string? Attention { get; set; }
    public string? Contact { get; set; }
    public string? Contact2 { get; set; }
    public string? WebURL { get; set; }
    /// <summary>
    /// IsTaxable, InclusiveTax and IsUnderServiceCharge are nullable bools, so each has three
    /// states and null must be handled separately from false.
    /// </summary>
    public bool? IsTaxable { get; set; }
    public string? TaxRegisterNo { get; set; }
    public bool? InclusiveTax { get; set; }
    public byte? TaxInvoiceType { get; set; }
    public DateTime? TaxableDateStart { get; set; }
    public bool? IsUnderServiceCharge { get; set; }
    /// <summary>
    /// WarehouseType and StockTransferStatusType are non-nullable bytes that default to 0 when
    /// unset.
    /// </summary>
    public byte WarehouseType { get; set; }
    public byte StockTransferStatusType { get; set; }
    public DateTime? LastStockChangesDate { get; set; }
    public DateTime? LastSyncDate { get; set; }
    public byte? SyncType { get; set; }
    public bool IsActive { get; set; }
    public DateTime CreationDate { get; set; }
    public int CreatedByUserID { get; set; }
    public DateTime LastUpdateDate { get; set; }
    public int LastUpdatedByUserID { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? DeletedDate { get; set; }
    public int? DeletedUserID { get; set; }
    public int? SM_WarehouseGroup { get; set; }
    public int? SM_WarehouseCategory { get; set; }
    public int? PromotionBatchID { get; set; }
    public bool IsActiveForBooking { get; set; }
    /// <summary>
    /// The default discount rates are nullable decimals, and no range is enforced here.
    /// </summary>
    public decimal? DefaultMemberDiscountRate { get; set; }
    public decimal? DefaultStaffPurchaseDiscountRate { get; set; }
    public decimal? DefaultOKUDiscountRate { get; set; }
    /// <summary>
    /// MaxPaxForBooking is nullable, so a missing limit reads as null rather than 0, while
    /// IsActiveForBooking defaults to false.
    /// </summary>
    public int? MaxPaxForBooking { get; set; }
    public int? PWPBatchID { get; set; }
    public decimal? TotalSquareFeet { get; set; }
    public int? MenuProfileID { get; set; }
    public int? SM_AlternateCodeType { get; set; }
    public string? ReferenceCode { get; set; }
    public string? ReferenceCode2 { get; set; }
    public string? ReferenceCode3 { get; set; }
    public string? ReferenceCode4 { get; set; }
    public string? ReferenceCode5 { get; set; }
}
