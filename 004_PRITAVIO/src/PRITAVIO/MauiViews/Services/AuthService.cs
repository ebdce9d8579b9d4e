/*
 * Restores a remembered login. After a two-second wait, if the RememberMe preference is "YES",
 * IsAuthenticatedAsync sends the stored user code and the secure-storage password to
 * MemberRepository.PostMemberLoginAPI and copies the returned member's details into
 * GlobalVariable. Login sets the AuthState preference, and Logout removes it together with
 * RememberMe, so a later IsAuthenticatedAsync returns false without calling the API.
 */
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.MauiViews.Services;

public class AuthService
{
    private const string AuthStateKey = "AuthState";

    public async Task<bool> IsAuthenticatedAsync()
    {
        await Task.Delay(2000);
        if (Preferences.Get("RememberMe", "") == "YES")
        {
            string cCode = Preferences.Get("UserCode", "");
            // A password missing from secure storage becomes an empty string rather than null.
            string cPassword = await SecureStorage.Default.GetAsync("UserPassword") ?? "";
            var lRet = await new MemberRepository().PostMemberLoginAPI(cCode, cPassword);

            // A null result means the login failed, and GlobalVariable keeps its earlier values.
            if (lRet != null)
            {
                GlobalVariable.UserLogInID = lRet.ID;
                GlobalVariable.UserLogInCode = lRet.Code;
                GlobalVariable.UserLogInName = lRet.Name;
                GlobalVariable.EmailAddress = lRet.EmailAddress;
                GlobalVariable.DOB = lRet.DOB;
                GlobalVariable.ExpiredDate = lRet.ExpiredDate;
                return true;
            }
            return false;
        }
        else {
            return false;
        }
        
    }

    public void Login()
    {
        Preferences.Default.Set(AuthStateKey, true);
    }

    public void Logout()
    {
        // Remove the authentication state
        Preferences.Default.Remove(AuthStateKey);
        Preferences.Default.Remove("RememberMe");
    }
}
