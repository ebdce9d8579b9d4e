/*
 * Describes a voucher master: its Description, Type, ValueType and Value, a validity setting
 * (ValidityType with an optional date window or ValidForDay count), Prefix, LastNumber,
 * VoucherCodeLength and Code, RedeemValue and MaxRedemption, activity and audit fields, and
 * generic code, key, date, quantity, amount and rate reference slots. VoucherList rows refer to it
 * through VoucherMasterID. The class only stores these values; it does not produce codes or
 * enforce validity or redemption limits.
 */
namespace PritaVio.Models;
public class VoucherMasterInfo
{
    public int ID { get; set; }
    public string Description { get; set; }
    public int Type { get; set; }
    public int ValueType { get; set; }
    public decimal Value { get; set; }
    /// <summary>
    /// ValidityType sits beside both a nullable date window and a nullable ValidForDay, and nothing
    /// here selects between them or requires either to be set.
    /// </summary>
    public int ValidityType { get; set; }
    public DateTime? ValidFromDate { get; set; }
    public DateTime? ValidToDate { get; set; }
    public int? ValidForDay { get; set; }
    public string? Prefix { get; set; }
    public int? LastNumber { get; set; }
    public byte? VoucherCodeLength { get; set; }
    public string? Code { get; set; }
    public decimal RedeemValue { get; set; }
    public int? MaxRedemption { get; set; }
    public bool IsActive { get; set; }
    public DateTime CreationDate { get; set; }
    /// <summary>
    /// Unlike most models here, CreatedByUserID, LastUpdateDate, LastUpdatedByUserID and IsDeleted
    /// are nullable, so readers must handle null for each.
    /// </summary>
    public int? CreatedByUserID { get; set; }
    public DateTime? LastUpdateDate { get; set; }
    public int? LastUpdatedByUserID { get; set; }
    public bool? IsDeleted { get; set; }
    public DateTime? DeletedDate { get; set; }
    public int? DeletedUserID { get; set; }
    public string? CodeReference { get; set; }
    public string? CodeReference2 { get; set; }
    public string? CodeReference3 { get; set; }
    public int? ReferenceKeyID { get; set; }
    public int? ReferenceKeyID2 { get; set; }
    public int? ReferenceKeyID3 { get; set; }
    public DateTime? DateReference { get; set; }
    public DateTime? DateReference2 { get; set; }
    public DateTime? DateReference3 { get; set; }
    public DateTime? DateReference4 { get; set; }
    public DateTime? DateReference5 { get; set; }
    public decimal? QtyReference { get; set; }
    public decimal? QtyReference2 { get; set; }
    public decimal? QtyReference3 { get; set; }
    public decimal? QtyReference4 { get; set; }
    public decimal? QtyReference5 { get; set; }
    public decimal? AmtReference { get; set; }
    public decimal? AmtReference2 { get; set; }
    public decimal? AmtReference3 { get; set; }
    public decimal? AmtReference4 { get; set; }
    public decimal? AmtReference5 { get; set; }
    public decimal? RateReference { get; set; }
    public decimal? RateReference2 { get; set; }
    public decimal? RateReference3 { get; set; }
    public decimal? RateReference4 { get; set; }
    public decimal? RateReference5 { get; set; }
    public string? TermAndConditions { get; set; }
    public string? BrandName { get; set; }
    public string? VoucherDescription { get; set; }
    public string? VoucherMasterImageURL { get; set; }

}
