/*
 * Adds warehouse code, member code and name, and a transaction description to MemberTran.
 */
namespace PritaVio.Models
{
    public class MemberTransView : MemberTran
    {
        public string WarehouseCode { get; set; }
        public string MemberCode { get; set; }
        public string MemberName { get; set; }
        public string TransactionDescription { get; set; }
    }
}
