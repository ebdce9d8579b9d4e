/*
 * Logs a user in by posting the code and password in a UserPost body to user/login. It returns the
 * UserInfo the API sends back.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class UserRepository
{
    public async Task<UserInfo> PostUserLoginAPI(string userCode, string password)
    {
        var apiClient = new ApiClient<UserInfo>(GlobalVariable.APIURI);
        var query = $"user/login?CompanyID={GlobalVariable.CompanyID}";
        var userPost = new UserPost { userCode = userCode, password = password };

        return await apiClient.PostAsync<UserPost, UserInfo>(query, userPost);
    }
}
