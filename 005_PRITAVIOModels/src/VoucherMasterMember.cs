/*
 * Pairs a member (MemberCode and MemberID) with a VoucherMasterID and an integer TotalQty.
 */
namespace PritaVio.Models;
public class VoucherMasterMember
{
    public string MemberCode { get; set; }
    public int MemberID { get; set; }
    public int VoucherMasterID { get; set; }
    public int TotalQty { get; set; }
}
