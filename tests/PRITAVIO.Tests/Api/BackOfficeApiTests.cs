using System.Globalization;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;

namespace PRITAVIO.Tests.Api;

[Collection("api")]
public class BackOfficeApiTests
{
    public BackOfficeApiTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public async Task OutletsCarryLocationHoursAndImage()
    {
        var outlets = await new WarehouseRepository().GetListByAPI();
        Assert.Equal(3, outlets.Count);
        Assert.All(outlets, w => Assert.True(w.BusinessHoursFrom < w.BusinessHoursTo && w.Image != null && double.Parse(w.Latitude!, CultureInfo.InvariantCulture) > 3));
        Assert.Equal("LordaTro Mid Valley", (await new WarehouseRepository().GetByIDByAPI(2)).Name);
        Assert.Null(await new WarehouseRepository().GetByIDByAPI(99));
    }

    [Fact]
    public async Task AnotherCompanySeesNothing()
    {
        GlobalVariable.CompanyID = 1;
        try
        {
            Assert.Null(await new WarehouseRepository().GetListByAPI());
            Assert.Null(await new MemberRepository().PostMemberLoginAPI("0123456789", "pass1234"));
        }
        finally { GlobalVariable.CompanyID = 80000; }
    }

    [Fact]
    public async Task SubMastersAndSlidersAreListed()
    {
        Assert.Equal(new[] { "Selangor", "Kuala Lumpur", "Johor" }, (await new SubMasterRepository().GetListByTypeAPI(SubMasterType.State)).Select(s => s.Description));
        Assert.Equal(2, (await new BookingHomeSliderRepository().GetListByAPI()).Count);
    }

    [Fact]
    public async Task StaffLoginNeedsTheRightPassword()
    {
        Assert.Equal("ADMIN", (await new UserRepository().PostUserLoginAPI("ADMIN", "admin123")).UserCode);
        Assert.Null(await new UserRepository().PostUserLoginAPI("ADMIN", "wrong"));
    }

    [Fact]
    public async Task SmsIsSentOnlyToAPhoneNumber()
    {
        var otp = new OTPRepository();
        Assert.False(string.IsNullOrEmpty(await otp.PostSMSVerification(new UserPost { userPhone = "0123456789", userOTP = "4821" })));
        Assert.True(string.IsNullOrEmpty(await otp.PostSMSVerification(new UserPost { userPhone = "12-34" })));
    }

    [Fact]
    public async Task AppVersionIsAnswered() => Assert.Equal("2.9.4", await new CompanyMasterRepository().GetAppsVersion(1));

    [Fact]
    public async Task ServiceRemarksAreStored()
    {
        var repo = new ServiceAndWarrantyRepository();
        var service = await repo.getByDocumentNo("SW-000001");
        Assert.True(await repo.POSTServiceUpdateRemark(new StdApiPost { ID = service!.ID, Remarks = "Will drop the mic by Friday" }));
        Assert.True(await repo.POSTServiceUpdateAdminRemarks(new StdApiPost { ID = service.ID, Remarks = "Replace left driver" }));
        var stored = await repo.getByID(service.ID);
        Assert.Equal(("Will drop the mic by Friday", "Replace left driver"), (stored!.Remarks, stored.AdminRemarks));
        Assert.False(await repo.POSTServiceUpdateRemark(new StdApiPost { ID = 99, Remarks = "x" }));
    }
}
