/*
 * Lists voucher masters for member-app redemption, reads one by ID and redeems one for a member.
 * The two redeem methods post the same VoucherMasterMember body to the same endpoint. The first
 * returns the API's raw string. The second goes through ApiClientNew and turns its result into a
 * message.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class VoucherMasterRepository
{
    public async Task<List<VoucherMasterInfo>> GetForMemberAppsRedemptionListAPI()
    {
        var apiClient = new ApiClient<VoucherMasterInfo>(GlobalVariable.APIURI);
        return await apiClient.GetList("vouchermaster/getForMemberAppsRedemptionList?CompanyID=" + GlobalVariable.CompanyID);
    }
    public async Task<VoucherMasterInfo> GetByIDAPI(int id)
    {
        var apiClient = new ApiClient<VoucherMasterInfo>(GlobalVariable.APIURI);
        return await apiClient.Get("vouchermaster/getByID?CompanyID=" + GlobalVariable.CompanyID + "&voucherMasterID=" + id.ToString());
    }
    public async Task<string> PostMemberRedeemVoucherAPI(int voucherMasterID, int memberID)
    {
        var apiClient = new ApiClient<string>(GlobalVariable.APIURI);
        var query = $"vouchermaster/MemberRedeemVoucher?CompanyID={GlobalVariable.CompanyID}";
        // Each call redeems a single unit, because TotalQty is fixed at 1.
        var voucherMember = new VoucherMasterMember
        {
            MemberID = memberID,
            VoucherMasterID = voucherMasterID,
            TotalQty = 1
        };


        return await apiClient.PostAsync<VoucherMasterMember, string>(query, voucherMember);
    }
    public async Task<string> PostMemberRedeemVoucherAPINew(int voucherMasterID, int memberID)
    {

        // ApiClientNew returns a result object carrying IsSuccess and ApiMessage, not just the
        // deserialised payload.
        var apiClient = new ApiClientNew(GlobalVariable.APIURI);
        var query = $"vouchermaster/MemberRedeemVoucher?CompanyID={GlobalVariable.CompanyID}";
        var voucherMember = new VoucherMasterMember
        {
            MemberID = memberID,
            VoucherMasterID = voucherMasterID,
            TotalQty = 1
        };


        var result = await apiClient.PostAsync<VoucherMasterMember, string>(query, voucherMember);
        // On success, the fixed text Success is returned in place of any payload. On failure,
        // ApiMessage is passed back instead.
        if(result.IsSuccess)
        {
            return "Success";
        }

        return result.ApiMessage;
    }
}
