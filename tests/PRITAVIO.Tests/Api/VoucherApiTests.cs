using PritaVio.Business;

namespace PRITAVIO.Tests.Api;

[Collection("api")]
public class VoucherApiTests
{
    readonly VoucherMasterRepository _masters = new();
    readonly VoucherListRepository _vouchers = new();
    readonly MemberRepository _members = new();

    public VoucherApiTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public async Task CatalogueListsTheRewardsWithTheirOptions()
    {
        var list = await _masters.GetForMemberAppsRedemptionListAPI();
        Assert.Equal(new[] { 1, 2, 3 }, list.Select(v => v.ID).Order());
        var reward = await _masters.GetByIDAPI(2);
        Assert.Equal((1, 20m, 800m), (reward.ValueType, reward.Value, reward.RedeemValue));
        Assert.Null(await _masters.GetByIDAPI(99));
        var options = new VoucherMasterOptionRepository();
        Assert.StartsWith("Valid Monday", (await options.GetListByVoucherMasterIDAPI(2)).Single(o => o.Type == 0).Remarks);
        Assert.Equal(3, (await options.GetAllImageUrlList()).Count);
    }

    [Fact]
    public async Task RedeemWithEnoughPointsDeductsThemAndIssuesAVoucher()
    {
        Assert.Equal("Success", await _masters.PostMemberRedeemVoucherAPI(1, 1));
        Assert.Equal(1000, (await _members.GetMemberByIDAPI(1)).TotalAvailablePoint);
        var issued = (await _vouchers.GetActiveListByMemberIDAPI(1)).Single(v => v.VoucherMasterID == 1 && v.StatusDescription == "Active");
        Assert.Equal("FB000101", issued.VoucherCode);
        Assert.True(issued.ValidToDate > DateTime.Now.AddDays(29));
        Assert.Contains(await _members.GetPointHitoryListByIDAPI(1), t => t.TransValue == -500);
        Assert.Equal("Success", await _masters.PostMemberRedeemVoucherAPINew(2, 1));
        Assert.Equal(200, (await _members.GetMemberByIDAPI(1)).TotalAvailablePoint);
    }

    [Fact]
    public async Task RedeemWithoutEnoughPointsAnswersWhyAndChangesNothing()
    {
        Assert.Contains("500 pts", await _masters.PostMemberRedeemVoucherAPI(1, 2));
        Assert.Contains("500 pts", await _masters.PostMemberRedeemVoucherAPINew(1, 2));
        Assert.Equal(80, (await _members.GetMemberByIDAPI(2)).TotalAvailablePoint);
        Assert.Single(await _vouchers.GetActiveListByMemberIDAPI(2));
    }

    [Fact]
    public async Task ActiveListHoldsUnusedVouchersAndOngoingTheCampaign()
    {
        // Member 1 also holds a used voucher; the expired one comes too, for the app's Expired tab.
        var list = await _vouchers.GetActiveListByMemberIDAPI(1);
        Assert.Equal(new[] { ("BD000001", "Active"), ("FB000100", "Expired") }, list.Select(v => (v.VoucherCode, v.StatusDescription)));
        var birthday = list[0];
        Assert.Equal(("BD000001", 20m, "Birthday RM20 Voucher"), (birthday.VoucherCode, birthday.Value, birthday.Description));
        var campaign = Assert.Single(await _vouchers.GetOngoingListByMemberIDAPI(1));
        Assert.Equal((10m, 4m, 1), (campaign.QtyReference, campaign.QtyReference2, campaign.ValueType));
    }
}
