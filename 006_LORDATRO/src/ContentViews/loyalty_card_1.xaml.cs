/*
 * Fills in the logged-in member's name and a barcode of their phone number each time the view
 * gains a parent, or shows a log-in prompt and a shop link when no member is returned.
 */
using PritaVio.Business;
using PritaVio.Common;

namespace LORDATRO.ContentViews;

public partial class loyalty_card_1 : ContentView
{
    MemberRepository _memberRepository = new MemberRepository();
    public loyalty_card_1()
	{
		InitializeComponent();
	}

    protected override void OnParentSet() {
        base.OnParentSet();
        // OnParentSet also runs when the view is removed, with Parent null, so loading is skipped
        // then.
        if (this.Parent != null) {

            ShowMemberInfo();
        }
    }

    private async void ShowMemberInfo() {
        var member = await _memberRepository.GetMemberByIDAPI(GlobalVariable.UserLogInID);

        if (member != null) {
            lblMemberName.Text = member.Name;

            member_Barcode.Value = member.Phone;
        } else {
            lblMemberName.Text = $"Log In to Collect more rewards";
            member_Barcode.Value = "https://shop.example/";
        }

    }
}
