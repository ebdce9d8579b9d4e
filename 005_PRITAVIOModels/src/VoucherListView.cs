/*
 * Extends VoucherList with display values such as Value, descriptions, member and brand text, an
 * image URL and the campaing* figures.
 */
namespace PritaVio.Models;
public class VoucherListView : VoucherList
{
    public decimal Value { get; set; }
    public string? Description { get; set; }
    public string? StatusDescription { get; set; }
    public string? MemberCodeName { get; set; }
    /// <summary>
    /// campaingTargetBalance, campaingTargetQty and campaingSoldQty are strings, so any arithmetic
    /// on them needs parsing first.
    /// </summary>
    public string? campaingTargetBalance { get; set; }
    public string? campaingTargetQty { get; set; }
    public string? campaingSoldQty { get; set; }
    public string? TermAndConditions { get; set; }
    public string? BrandName { get; set; }
    public string? VoucherDescription { get; set; }
    public string? VoucherMasterImageURL { get; set; }

    public int ValueType { get; set; }
    public string? StringValue { get; set; }
}
