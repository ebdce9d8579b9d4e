/*
 * Voucher option kinds: terms and conditions (0) and an image URL (1).
 */
namespace PritaVio.Common
{
    public enum VoucherMasterOptionTypeEnum
    {
        TermAndConditions = 0,
        ImageUrl = 1,
    }
}
