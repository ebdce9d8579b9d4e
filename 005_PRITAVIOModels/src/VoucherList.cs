/*
 * Holds one voucher row: its ID, the VoucherMasterID it belongs to, an optional MemberID and
 * VoucherCode, a validity window, a byte Status, a usage date, and optional reference code, key,
 * date, quantity and amount slots. VoucherListView extends it with display fields.
 */
namespace PritaVio.Models;
public class VoucherList
{
    public int ID { get; set; }
    public int? MemberID { get; set; }
    public int VoucherMasterID { get; set; }
    public string? VoucherCode { get; set; }
    /// <summary>
    /// ValidFromDate and ValidToDate are both nullable and are not checked against each other, so
    /// either end of the window may be absent.
    /// </summary>
    public DateTime? ValidFromDate { get; set; }
    public DateTime? ValidToDate { get; set; }
    /// <summary>
    /// Status is a non-nullable byte, so an unset instance reads 0.
    /// </summary>
    public byte Status { get; set; }
    public int? ReferenceKeyID { get; set; }
    public DateTime? UsedDate { get; set; }
    public DateTime CreationDate { get; set; }
    public DateTime? LastUpdateDate { get; set; }
    public string? VerificationKey { get; set; }
    public int? WarehouseReferenceID { get; set; }
    public short? Type { get; set; }
    public string? CodeReference { get; set; }
    public string? CodeReference2 { get; set; }
    public string? CodeReference3 { get; set; }
    public int? ReferenceKeyID2 { get; set; }
    public int? ReferenceKeyID3 { get; set; }
    public DateTime? DateReference { get; set; }
    public DateTime? DateReference2 { get; set; }
    public DateTime? DateReference3 { get; set; }
    public decimal? QtyReference { get; set; }
    public decimal? QtyReference2 { get; set; }
    public decimal? QtyReference3 { get; set; }
    public decimal? QtyReference4 { get; set; }
    public decimal? QtyReference5 { get; set; }
    public decimal? AmtReference { get; set; }
    public decimal? AmtReference2 { get; set; }
    public decimal? AmtReference3 { get; set; }
}
