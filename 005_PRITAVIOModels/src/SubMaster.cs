/*
 * Defines a generic record identified by ID and Type, with a required Description and repeated
 * groups of optional slots: three codes, three reference keys, five dates, five quantities, five
 * amounts and five rates, plus audit fields. The class does not say what any slot means for a
 * given Type, and it neither checks nor fills them. Code that reads a record decides how to
 * interpret it.
 */
namespace PritaVio.Models;
public class SubMaster
{
    public int ID { get; set; }
    public int Type { get; set; }
    public string? TypeDescription { get; set; }
    public string Description { get; set; }
    public string? Description2 { get; set; }
    public string? Description3 { get; set; }
    /// <summary>
    /// SeqNo is a nullable decimal, so a record may lack a sequence value, and fractional values
    /// are allowed.
    /// </summary>
    public decimal? SeqNo { get; set; }
    public string? Code { get; set; }
    public string? Code2 { get; set; }
    public string? Code3 { get; set; }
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
    public decimal? Rate { get; set; }
    public decimal? Rate2 { get; set; }
    public decimal? Rate3 { get; set; }
    public decimal? Rate4 { get; set; }
    public decimal? Rate5 { get; set; }
    public string? ReferenceFieldName { get; set; }
    public string? DeveloperNote { get; set; }
    public DateTime CreationDate { get; set; }
    public int CreatedByUserID { get; set; }
    public DateTime LastUpdateDate { get; set; }
    public int LastUpdatedByUserID { get; set; }
    /// <summary>
    /// IsDeleted is a plain bool, while DeletedDate and DeletedUserID are nullable; the class does
    /// not keep the three consistent.
    /// </summary>
    public bool IsDeleted { get; set; }
    public DateTime? DeletedDate { get; set; }
    public int? DeletedUserID { get; set; }
}
