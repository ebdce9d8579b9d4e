using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

/// <summary>
/// Asks the server to run SMS verification for the posted user.
/// </summary>
public class OTPRepository
{
    public async Task<string> PostSMSVerification(UserPost userPost)
    {
        var apiClient = new ApiClient<string>(GlobalVariable.APIURI);
        var query = $"otp/SMSVerification?CompanyID={GlobalVariable.CompanyID}";

        // The reply is returned as a raw string; the caller reads its meaning.
        return await apiClient.PostAsync<UserPost, string>(query, userPost);
    }
}
