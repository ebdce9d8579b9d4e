/*
 * Nests three enums in a class, so callers write VoucherMasterEnum.Type, ValidityType and
 * ValueType. Inside the class, the name ValueType means the nested enum rather than
 * System.ValueType.
 */
namespace PritaVio.Common
{
    public class VoucherMasterEnum
    {
        public enum Type
        {
            Voucher = 0,
            CashVoucher = 1,
            PromoCode = 2,
            MemberCashVoucher = 3,
            StaffCashVoucher = 4,
            WordPressCashVoucher = 5,
            PromoCodeByMember = 6,
            ForMemberAppsRedemption = 7,
            ForMemberAppsMontlyVoucher = 8,
            ForMemberAppsRedemptionWithoutPoint = 9,
            ForMemberAppsCampaign = 10,
            ForMemberMontlyOneTimeVoucherAutoGenerate = 11,
        }

        public enum ValidityType
        {
            ValidForDay = 0,
            ValidDateRange = 1,

        }

        public enum ValueType
        {
            FixedAmount = 0,
            Percentage = 1,

        }
    }
}
