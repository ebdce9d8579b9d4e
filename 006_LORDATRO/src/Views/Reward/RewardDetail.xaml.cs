/*
 * Shows a reward voucher's image, description and terms, and lets the member redeem it. The
 * constructor fills the labels from the VoucherData it is given. ShowData can refetch the voucher
 * and its options through the two repositories, preferring a terms-and-conditions option's
 * remarks. The redeem button asks for confirmation, posts a redeem request for the logged-in user
 * and shows the returned result.
 */
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.ViewModels;
using PritaVio.Models;

namespace LORDATRO.Views.Reward;
public partial class RewardDetail : ContentPage
{
    /// <summary>
    /// Voucher given at construction; its Id keys every repository call on this page.
    /// </summary>
    VoucherData _voucherDataObj;
    VoucherMasterRepository _voucherMasterRepository = new VoucherMasterRepository();
    VoucherMasterOptionRepository _voucherMasterOptionRepository = new VoucherMasterOptionRepository();
    public RewardDetail(VoucherData voucherDataObj)
    {
        InitializeComponent();
        this.BindingContext = new RewardViewModel();
        _voucherDataObj = voucherDataObj;
        // Uses the cache-bust URL property here, while ShowData later sets the plain
        // VoucherMasterImageURL.
        imgVoucherImage.Source = voucherDataObj.VoucherMasterImageURLWithCacheBust;
        lblTermAndCondition.Text = voucherDataObj.TermAndConditions;
        lblVoucherDescription.Text = voucherDataObj.VoucherDescription;
    }
    void ShowData()
    {
        Task.Run(async () =>
        {
            VoucherMasterInfo voucherMasterInfo = await _voucherMasterRepository.GetByIDAPI(_voucherDataObj.Id);
            if (voucherMasterInfo != null)
            {
                lblVoucherDescription.Text = voucherMasterInfo.VoucherDescription;
                lblTermAndCondition.Text = "term test 123";
                List<VoucherMasterOption> _voucherMasterOptionList = await _voucherMasterOptionRepository.GetListByVoucherMasterIDAPI(_voucherDataObj.Id);
                if (_voucherMasterOptionList != null && _voucherMasterOptionList.Count > 0)
                {
                    // Only the first terms-and-conditions option is applied, because break exits
                    // after it; with none, the label keeps its earlier text.
                    foreach (VoucherMasterOption item in _voucherMasterOptionList.Where(x => x.Type == (short)VoucherMasterOptionTypeEnum.TermAndConditions))
                    {
                        lblTermAndCondition.Text = item.Remarks;
                        break;
                    }
                    // The image is reset only when at least one option came back.
                    imgVoucherImage.Source = _voucherDataObj.VoucherMasterImageURL;
                }
            }
        });
    }

    private async void btnGetthisVoucherNow_Clicked(object sender, EventArgs e)
    {
        if (await DisplayAlert("Confirm ?", "Would you like to Generate Now", "Yes", "No"))
        {
            string strGenerateVoucherResult = await _voucherMasterRepository.PostMemberRedeemVoucherAPI(_voucherDataObj.Id, GlobalVariable.UserLogInID);
            // Only the exact string "Success" counts as redeemed; any other returned text is shown
            // as the failure message.
            if (strGenerateVoucherResult == "Success")
            {
                await DisplayAlert("Success", "Succeeded Redeem !", "Ok");
            }
            else
            {
                await DisplayAlert("You may not enough point to redeem", strGenerateVoucherResult, "Ok");
            }
        }
    }
}
