using System.Reflection;
using LORDATRO.Views.Login;
using MauiHost;
using Microsoft.Maui.Networking;
using PRITAVIO.Tests.Api;
using PritaVio.Common;
using PritaVio.Models;

namespace PRITAVIO.Tests.App;

/// <summary>Start, sign in, guest, sign up and forgot password, run through the app's pages as a user runs them.</summary>
public class LoginJobsTests(ApiFixture api) : AppTest(api)
{
    /// <summary>
    /// Read from ApiServer.Store on each use rather than kept, so it always gives the store that
    /// the current test's reset loaded.
    /// </summary>
    PritaVioApi.Company Co => Api.Store.Companies[80000];

    /// <summary>The app on its login page (the start page has moved on by the time Start returns).</summary>
    Host OnLoginPage()
    {
        // Quick is applied before the check, so the start page's move to LoginPage must finish
        // within the shorter quiet time.
        var host = Quick(StartApp());
        Assert.IsType<LoginPage>(host.TopPage);
        return host;
    }

    /// <summary>Shorter quiet time after each command: HTTP calls and running handlers are still waited for.</summary>
    static Host Quick(Host host)
    {
        host.Settle = TimeSpan.FromMilliseconds(250);
        return host;
    }

    /// <summary>The message of the alert on screen, which is then dismissed with OK.</summary>
    static string? Alert(Host host)
    {
        // The message is read before answering, because the answer dismisses the dialog; with no
        // dialog on screen this gives null and still sends "answer OK".
        var message = host.PendingDialog?.Message;
        host.Run("answer OK");
        return message;
    }

    /// <summary>On the forgot-password page: SMS OTP for the phone, the code typed in the sheet, then the new password; the screen after it is saved.</summary>
    string ResetPassword(Host host, string phone, string newPassword)
    {
        host.Run($"type entryTelephone {phone}");
        host.Run("click SMS OTP");
        host.Run("click VERIFY NOW");
        // SmsSent keeps only the last code per phone, so it is read after SMS OTP and VERIFY NOW
        // have asked for one.
        TypeOtp(host, Co.SmsSent[phone]);
        host.Run("click VERIFY");
        host.Run($"type entryNewPassword {newPassword}");
        return host.Run("click NewPass");
    }

    static void TypeOtp(Host host, string otp)
    {
        // The code goes one character at a time into Entry1 to Entry4; a code shorter than four
        // characters throws here.
        for (var i = 0; i < 4; i++) host.Run($"type Entry{i + 1} {otp[i]}");
    }

    [Fact]
    public void SignedInMemberIsSignedInAgainOnRestart()
    {
        SignIn();
        // The second StartApp reuses the DeviceFolder that SignIn filled, so the saved sign-in
        // takes the app straight to MainPage.
        var screen = StartApp().Run("show");
        Assert.Contains("== MainPage", screen);
        Assert.Contains("Tan Mei Ling", screen);
    }

    [Fact]
    public void SignInRefusesEmptyFieldWrongPasswordAndNoInternet()
    {
        var host = OnLoginPage();
        host.Run("type entryUserName 0123456789");
        host.Run("click btnSign_in");
        Assert.Equal("Invalid ID Or Password !", Alert(host));
        host.Run("type entryPassword wrong");
        host.Run("click btnSign_in");
        Assert.Equal("Invalid ID Or Password !", Alert(host));
        // With the network off, even the right password (typed next) is refused, and UserLogInID
        // keeps the -1 that StartApp set.
        host.Device.NetworkAccess = NetworkAccess.None;
        host.Run("type entryPassword pass1234");
        host.Run("click btnSign_in");
        Assert.Equal("No internet connection", Alert(host));
        Assert.IsType<LoginPage>(host.TopPage);
        Assert.Equal(-1, GlobalVariable.UserLogInID);
    }

    [Fact]
    public void GuestIsAskedToLogInOnRewardsAndMyProfile()
    {
        var host = OnLoginPage();
        Assert.Contains("== MainPage", host.Run("click GUEST"));
        Assert.Contains("Log In to Collect more rewards", host.Run("tab Rewards"));
        Assert.Contains("== LoginPage", host.Run("click LogIn Now"));
        host.Run("back");
        host.Run("tab Membership");
        Assert.Contains("== LoginPopup", host.Run("tap My Profile"));
        Assert.Contains("== LoginPage", host.Run("click LogIn Now"));
        Assert.Empty(Mopups.Services.MopupService.Instance.PopupStack);
        LogIn(host, "0123456789", "pass1234");
        Assert.Contains("Tan Mei Ling", host.Run("tab Home"));
    }

    [Fact]
    public void NewPhoneSignsUpWithSmsOtpAndLandsOnHomeSignedIn()
    {
        var host = OnLoginPage();
        host.Run("click btnSignUp");
        host.Run("type entryPhone 0111222333");
        host.Run("click Next");
        TypeOtp(host, Co.SmsSent["0111222333"]);
        host.Run("click OK");
        host.Run("type FullName Aminah");
        host.Run("type Password secret99");
        host.Run("type RetypePassword secret99");
        host.Run("type Email aminah@mail.example");
        host.Run("date BirthDate 1995-03-04");
        host.Run("click Complete");
        Assert.Equal("Signed up successfully", Alert(host));
        var screen = host.Run("show");
        Assert.Contains("== MainPage", screen);
        Assert.Contains("Aminah", screen);
        var member = Co.Members.Single(m => m.Code == "0111222333");
        Assert.Equal(("secret99", "aminah@mail.example", new DateTime(1995, 3, 4)), (member.Password, member.EmailAddress, member.DOB));
    }

    [Fact]
    public void SignUpRefusesTakenOrBadPhoneWrongOtpAndUnmatchedPasswords()
    {
        var host = OnLoginPage();
        host.Run("click btnSignUp");
        host.Run("type entryPhone 0123456789");
        host.Run("click Next");
        Assert.Equal("Record Phone Exist !", Alert(host));
        host.Run("type entryPhone 012-3456");
        host.Run("click Next");
        Assert.Equal("Phone Format !", Alert(host));
        host.Run("type entryPhone 0111222333");
        host.Run("click Next");
        var otp = Co.SmsSent["0111222333"];
        // The first three digits are kept and the last is changed so the code is surely wrong:
        // "4827" becomes "4820", and a last digit of 0 becomes 1.
        TypeOtp(host, otp[..3] + (otp[3] == '0' ? '1' : '0'));
        host.Run("click OK");
        Assert.Equal("Invalid Value !", Alert(host));
        // The OTP page's close icon has no name or text: tap it as the platform would.
        var close = host.Nodes(host.TopPage).Select(n => n.Element).OfType<View>().First(v => v.GestureRecognizers.Count > 0);
        // SendTapped is not public in MAUI, so it is called by reflection with the view as sender
        // and a null parameter.
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(close.GestureRecognizers[0], [close, null]);
        Assert.Contains("== SignUpNumber", host.Run("show"));
        // Next sends a new code, which replaces the old one in SmsSent, so it is read again on the
        // next line.
        host.Run("click Next");
        TypeOtp(host, Co.SmsSent["0111222333"]);
        host.Run("click OK");
        host.Run("type FullName Aminah");
        host.Run("type Password secret99");
        host.Run("type RetypePassword secret98");
        host.Run("click Complete");
        Assert.Equal("Password Not Match !", Alert(host));
        // A failed sign-up leaves the store without a member for the phone.
        Assert.DoesNotContain(Co.Members, m => m.Code == "0111222333");
    }

    [Fact]
    public void OtpPageClosesWhenTheSmsIsNotSent()
    {
        var host = OnLoginPage();
        // The OTP page is pushed directly with the number "12", without going through the sign-up
        // page's phone checks; on the failed send it shows the alert and then closes itself.
        host.Window.Navigation.PushModalAsync(new MobileVerificationPage("12"));
        host.Run("show");
        Assert.Equal("Failed Send SMS Verification !", Alert(host));
        Assert.Empty(host.Window.Navigation.ModalStack);
    }

    [Fact]
    public void OlderSignUpPageRegistersThePhoneItIsGiven()
    {
        var host = OnLoginPage();
        // The page is built with the phone already set, so no OTP step comes before the form.
        host.Window.Navigation.PushModalAsync(new SignUpPage(new UserPost { userPhone = "0111222333" }));
        host.Run("type FullName Aminah");
        host.Run("type Password secret99");
        host.Run("type RetypePassword secret98");
        host.Run("click Complete");
        Assert.Equal("Password Not Match !", Alert(host));
        host.Run("type RetypePassword secret99");
        host.Run("click Complete");
        Assert.Equal("Signed up successfully", Alert(host));
        Assert.Equal("secret99", Co.Members.Single(m => m.Code == "0111222333").Password);
    }

    [Fact]
    public void ForgottenPasswordIsResetBySmsOtpAndOnlyTheNewOneSignsIn()
    {
        var host = OnLoginPage();
        host.Run("click Forgot Password ?");
        // VERIFY NOW opens the sheet, but VERIFY is refused until a code has been requested.
        Assert.Contains("-- sheet: SMS OTP VERIFY --", host.Run("click VERIFY NOW"));
        host.Run("click VERIFY");
        Assert.Equal("Please Request OTP !", Alert(host));
        host.Run("click Close");
        host.Run("type entryTelephone 0111222333");
        host.Run("click SMS OTP");
        // A phone that has no member gets no code.
        Assert.Equal("Account Not Exist !", Alert(host));
        // After the new password is saved, the app returns to LoginPage, and only that new
        // password signs in.
        Assert.Contains("== LoginPage", ResetPassword(host, "0198765432", "newpass1"));
        LogIn(host, "0198765432", "faiz2024");
        Assert.Equal("Invalid ID Or Password !", Alert(host));
        host.Run("type entryPassword newpass1");
        Assert.Contains("Ahmad Faiz bin Rahman", host.Run("click btnSign_in"));
    }

    [Fact]
    public void RememberedMemberWhoResetsThePasswordIsSignedInWithTheNewOneOnRestart()
    {
        SignIn("0198765432", "faiz2024");
        // The password is changed in the store behind the app's back, so the restart's automatic
        // sign-in with the saved password fails on the login page.
        Co.Members.Single(m => m.ID == 2).Password = "changed-elsewhere";
        var host = Quick(StartApp());
        Assert.Equal("Invalid ID Or Password !", Alert(host));
        host.Run("click Forgot Password ?");
        ResetPassword(host, "0198765432", "newpass1");
        // After the reset, the restart signs in with the new password, so the reset must also have
        // replaced the saved one on the device.
        Assert.Contains("Ahmad Faiz bin Rahman", StartApp().Run("show"));
    }
}
