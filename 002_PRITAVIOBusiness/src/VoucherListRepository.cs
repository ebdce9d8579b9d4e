/*
 * Fetches a member's active or ongoing vouchers. Both methods check the API address before
 * building a client, and both map a null reply to an empty list.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class VoucherListRepository
{
    public async Task<List<VoucherListView>> GetActiveListByMemberIDAPI(int id)
    {
        // If the API address is missing, the call fails here with ArgumentNullException before any
        // request is made.
        if(GlobalVariable.APIURI == null)
            throw new ArgumentNullException("GlobalVariable.APIURI or GlobalVariable.CompanyID is null");
        var apiClient = new ApiClient<VoucherListView>(GlobalVariable.APIURI);
        var result = await apiClient.GetList("voucherList/GetActiveListByMemberID?CompanyID=" + GlobalVariable.CompanyID + "&MemberID=" + id);
        // Callers can iterate the result without a null check, because a null reply becomes an
        // empty list.
        return result ?? new List<VoucherListView>();
    }
    public async Task<List<VoucherListView>> GetOngoingListByMemberIDAPI(int id)
    {
        if (GlobalVariable.APIURI == null)
            throw new ArgumentNullException("GlobalVariable.APIURI or GlobalVariable.CompanyID is null");
        var apiClient = new ApiClient<VoucherListView>(GlobalVariable.APIURI);
        var result = await apiClient.GetList("voucherList/GetOngoingListByMemberID?CompanyID=" + GlobalVariable.CompanyID + "&MemberID=" + id);
        return result ?? new List<VoucherListView>();
    }
}
