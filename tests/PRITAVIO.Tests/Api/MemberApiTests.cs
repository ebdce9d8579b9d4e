using PritaVio.Business;
using PritaVio.Models;

namespace PRITAVIO.Tests.Api;

[Collection("api")]
public class MemberApiTests
{
    readonly MemberRepository _members = new();

    public MemberApiTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public async Task LoginNeedsTheRightPassword()
    {
        var member = await _members.PostMemberLoginAPI("0123456789", "pass1234");
        Assert.Equal((1, 1500), (member.ID, member.TotalAvailablePoint));
        Assert.Null(member.Password);
        Assert.Null(await _members.PostMemberLoginAPI("0123456789", "wrong"));
        Assert.Null(await _members.PostMemberLoginAPI("0100000000", "pass1234"));
    }

    [Fact]
    public async Task SignUpByPhoneThenSignInAndTheSamePhoneIsRefused()
    {
        var info = new MemberInfo { Name = "Siti Aminah", Phone = "0171234567", Password = "siti123" };
        var created = await _members.PostNewMemberAPI(info);
        Assert.Equal("0171234567", created.Code);
        Assert.Equal(created.ID, (await _members.GetMemberByCodeAPI("0171234567")).ID);
        Assert.Equal(created.ID, (await _members.PostMemberLoginAPI("0171234567", "siti123")).ID);
        Assert.False(await _members.CheckIsExpiredMemberAPI(created.ID));
        Assert.Null(await _members.PostNewMemberAPI(info));
    }

    [Fact]
    public async Task ProfileUpdateIsStoredAndKeepsThePassword()
    {
        var member = await _members.GetMemberByIDAPI(2);
        (member.Name, member.EmailAddress, member.Gender) = ("Faiz Rahman", "faiz@new.example", 1);
        Assert.NotNull(await _members.PostMemberUpdateAPI(member));
        var stored = await _members.GetMemberByIDAPI(2);
        Assert.Equal(("Faiz Rahman", "faiz@new.example", 1), (stored.Name, stored.EmailAddress, stored.Gender));
        Assert.NotNull(await _members.PostMemberLoginAPI("0198765432", "faiz2024"));
        member.ID = 99;
        Assert.Null(await _members.PostMemberUpdateAPI(member));
    }

    [Fact]
    public async Task ResetPasswordReplacesTheOldOne()
    {
        Assert.NotNull(await _members.PostMemberResetPasswordAPI(new UserPost { userCode = "0198765432", userPhone = "0198765432", password = "newpass" }));
        Assert.Null(await _members.PostMemberLoginAPI("0198765432", "faiz2024"));
        Assert.NotNull(await _members.PostMemberLoginAPI("0198765432", "newpass"));
        Assert.Null(await _members.PostMemberResetPasswordAPI(new UserPost { userCode = "0100000000", password = "x" }));
    }

    [Fact]
    public async Task RemovedAccountCannotSignIn()
    {
        Assert.Null(await _members.PostRemoveAccountAPI(new MemberInfo { Code = "0198765432", OriginalPassword = "wrong" }));
        Assert.NotNull(await _members.PostRemoveAccountAPI(new MemberInfo { Code = "0198765432", OriginalPassword = "faiz2024" }));
        Assert.Null(await _members.PostMemberLoginAPI("0198765432", "faiz2024"));
        Assert.Null(await _members.GetMemberByCodeAPI("0198765432"));
    }

    [Fact]
    public async Task ExpiryCheckSaysNotExpiredOnlyWhileExpiryIsAhead()
    {
        Assert.False(await _members.CheckIsExpiredMemberAPI(1));
        Assert.True(await _members.CheckIsExpiredMemberAPI(3));
        Assert.True(await _members.CheckIsExpiredMemberAPI(99));
    }

    [Fact]
    public async Task PointAndSalesHistoryAreTheMembersOwn()
    {
        var points = await _members.GetPointHitoryListByIDAPI(1);
        Assert.Equal(3, points.Count);
        Assert.All(points, p => Assert.Equal("0123456789", p.MemberCode));
        Assert.Equal("INV-BB01-000077", Assert.Single(await _members.GetSalesHistoryByMemberIDAPI(2)).DocumentNo);
    }
}
