/*
 * Wraps the member endpoints of the remote API, from lookups and login to profile changes, history
 * lists and an expiry check. Each call creates a new ApiClient from GlobalVariable.APIURI and
 * sends GlobalVariable.CompanyID, so both need to be set first. Gets put their inputs in the query
 * string. Posts send a UserPost or MemberInfo body and deserialise the reply into MemberInfo.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class MemberRepository
{
    public async Task<MemberInfo> GetMemberByIDAPI(int id)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        return await apiClient.Get("member/GetMemberByID?CompanyID=" + GlobalVariable.CompanyID + "&MemberID=" + id);
    }

    public async Task<MemberInfo> GetMemberByCodeAPI(string code)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        return await apiClient.Get("member/GetMemberByCode?CompanyID=" + GlobalVariable.CompanyID + "&Code=" + code);
    }
    public async Task<MemberInfo> PostMemberLoginAPI(string userCode, string password)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        var query = $"member/login?CompanyID={GlobalVariable.CompanyID}";
        // The credentials travel in the posted body rather than the URL, and only the company ID
        // appears in the query string.
        var userPost = new UserPost { userCode = userCode, password = password };

        return await apiClient.PostAsync<UserPost, MemberInfo>(query, userPost);
    }
    public async Task<MemberInfo> PostMemberResetPasswordAPI(UserPost userPost)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        var query = $"member/resetPassword?CompanyID={GlobalVariable.CompanyID}";

        return await apiClient.PostAsync<UserPost, MemberInfo>(query, userPost);
    }
    public async Task<MemberInfo> PostNewMemberAPI(MemberInfo memberInfo)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        var query = $"member?CompanyID={GlobalVariable.CompanyID}";

        // Sign-up posts to the bare member route with the whole MemberInfo as the body and
        // deserialises the reply into a MemberInfo.
        return await apiClient.PostAsync<MemberInfo, MemberInfo>(query, memberInfo);
    }
    public async Task<MemberInfo> PostMemberUpdateAPI(MemberInfo memberInfo)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        var query = $"member/memberUpdate?CompanyID={GlobalVariable.CompanyID}";

        return await apiClient.PostAsync<MemberInfo, MemberInfo>(query, memberInfo);
    }
    public async Task<List<MemberTransView>> GetPointHitoryListByIDAPI(int id)
    {
        var apiClient = new ApiClient<MemberTransView>(GlobalVariable.APIURI);
        // The member ID is concatenated into the query as its decimal text, and the result is
        // returned as whatever list the client deserialises.
        return await apiClient.GetList("member/MemberTrans/getMemberPointHistory?CompanyID=" + GlobalVariable.CompanyID + "&MemberID=" + id);
    }
    public async Task<List<StdDocumentHeaderAndDTLInfo>> GetSalesHistoryByMemberIDAPI(int id)
    {
        var apiClient = new ApiClient<StdDocumentHeaderAndDTLInfo>(GlobalVariable.APIURI);
        return await apiClient.GetList("member/MemberTrans/getSalesHistoryByMemberID?CompanyID=" + GlobalVariable.CompanyID + "&MemberID=" + id);
    }
    public async Task<MemberInfo> PostRemoveAccountAPI(MemberInfo memberInfo)
    {
        var apiClient = new ApiClient<MemberInfo>(GlobalVariable.APIURI);
        var query = $"member/PostRemoveAccount?CompanyID={GlobalVariable.CompanyID}";

        return await apiClient.PostAsync<MemberInfo, MemberInfo>(query, memberInfo);
    }
    public async Task<bool> CheckIsExpiredMemberAPI(int id)
    {
        // The value starts as expired, so any reply other than the exact text NO counts as
        // expired. That includes null, an empty string or a different casing such as no.
        bool isExpired = true;

        var apiClient = new ApiClient<string>(GlobalVariable.APIURI);
        var result = await apiClient.Get("member/CheckIsExpiredMember?companyID=" + GlobalVariable.CompanyID + "&memberID=" + id);

        if (result == "NO")
        {
            isExpired = false;
        }
        else
        {
            isExpired = true;
        }

        return isExpired;
    }
}
