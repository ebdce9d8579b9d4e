/*
 * Holds one option attached to a voucher master through VoucherMasterID. It has a short Type,
 * descriptions, codes and a SeqNo, plus wide groups of generic slots: nine string ReferenceValue
 * fields, nine quantities, nine amounts and five dates, along with Remarks and a CreationDate. The
 * class checks nothing and leaves the meaning of every slot to the code that reads a given Type.
 */
namespace PritaVio.Models;

public class VoucherMasterOption
{
    public int ID { get; set; }
    public int VoucherMasterID { get; set; }
    /// <summary>
    /// Type is a short, so values above 32767 cannot be stored; VoucherList.Type uses the same
    /// width but is nullable.
    /// </summary>
    public short Type { get; set; }
    public string? Description { get; set; }
    public string? Description2 { get; set; }
    public string? Description3 { get; set; }
    public decimal? SeqNo { get; set; }
    public string? Code { get; set; }
    public string? Code2 { get; set; }
    public string? Code3 { get; set; }
    public int? ReferenceKeyID { get; set; }
    public string? ReferenceValue { get; set; }
    public string? ReferenceValue2 { get; set; }
    public string? ReferenceValue3 { get; set; }
    public string? ReferenceValue4 { get; set; }
    public string? ReferenceValue5 { get; set; }
    public string? ReferenceValue6 { get; set; }
    public string? ReferenceValue7 { get; set; }
    public string? ReferenceValue8 { get; set; }
    public string? ReferenceValue9 { get; set; }
    public decimal? QtyReference { get; set; }
    public decimal? QtyReference2 { get; set; }
    public decimal? QtyReference3 { get; set; }
    public decimal? QtyReference4 { get; set; }
    public decimal? QtyReference5 { get; set; }
    public decimal? QtyReference6 { get; set; }
    public decimal? QtyReference7 { get; set; }
    public decimal? QtyReference8 { get; set; }
    public decimal? QtyReference9 { get; set; }
    public decimal? AmtReference { get; set; }
    public decimal? AmtReference2 { get; set; }
    public decimal? AmtReference3 { get; set; }
    public decimal? AmtReference4 { get; set; }
    public decimal? AmtReference5 { get; set; }
    public decimal? AmtReference6 { get; set; }
    public decimal? AmtReference7 { get; set; }
    public decimal? AmtReference8 { get; set; }
    public decimal? AmtReference9 { get; set; }
    public DateTime? DateReference { get; set; }
    public DateTime? DateReference2 { get; set; }
    public DateTime? DateReference3 { get; set; }
    public DateTime? DateReference4 { get; set; }
    public DateTime? DateReference5 { get; set; }
    public string? Remarks { get; set; }
    /// <summary>
    /// CreationDate is the only audit field here and is non-nullable, so an unset value reads as
    /// DateTime.MinValue.
    /// </summary>
    public DateTime CreationDate { get; set; }
}
