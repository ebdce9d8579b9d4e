using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;

namespace PRITAVIO.Tests.Api;

/// <summary>The 002 business calls that neither the app nor the library makes; the job tests cover the rest.</summary>
[Collection("api")]
public class BackOfficeApiTests
{
    public BackOfficeApiTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public async Task BusinessCallsTheAppNeverMakesReadStoreAndRefuse()
    {
        var cases = new ServiceAndWarrantyRepository();
        var service = await cases.getByDocumentNo("SW-000001");
        Assert.True(await cases.POSTServiceUpdateRemark(new StdApiPost { ID = service!.ID, Remarks = "Will drop the mic by Friday" }));
        Assert.True(await cases.POSTServiceUpdateAdminRemarks(new StdApiPost { ID = service.ID, Remarks = "Replace left driver" }));
        var stored = await cases.getByID(service.ID);
        Assert.Equal(("Will drop the mic by Friday", "Replace left driver"), (stored!.Remarks, stored.AdminRemarks));
        Assert.False(await cases.POSTServiceUpdateRemark(new StdApiPost { ID = 99, Remarks = "x" }));

        Assert.Equal(new[] { "Selangor", "Kuala Lumpur", "Johor" }, (await new SubMasterRepository().GetListByTypeAPI(SubMasterType.State)).Select(s => s.Description));
        Assert.Equal(2, (await new BookingHomeSliderRepository().GetListByAPI()).Count);
        Assert.Equal("LordaTro Mid Valley", (await new WarehouseRepository().GetByIDByAPI(2)).Name);
        Assert.Equal("ADMIN", (await new UserRepository().PostUserLoginAPI("ADMIN", "admin123")).UserCode);
        Assert.Null(await new UserRepository().PostUserLoginAPI("ADMIN", "wrong"));

        // Only the reply "NO" means not expired: member 3's membership has ended, member 99 is unknown.
        var members = new MemberRepository();
        Assert.Equal(new[] { false, true, true }, await Task.WhenAll(new[] { 1, 3, 99 }.Select(members.CheckIsExpiredMemberAPI)));

        // The only caller of ApiClientNew: "Success" on success, the server's reason otherwise.
        var rewards = new VoucherMasterRepository();
        Assert.Equal("Success", await rewards.PostMemberRedeemVoucherAPINew(1, 1));
        Assert.Contains("you have 80 pts", await rewards.PostMemberRedeemVoucherAPINew(1, 2));
    }
}
