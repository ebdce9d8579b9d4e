/*
 * Loads the logged-in member when the view is constructed and shows their name, leaving the label
 * unchanged if no member is returned.
 */
using PritaVio.Business;
using PritaVio.Common;

namespace LORDATRO.ContentViews;

public partial class memberProfile : ContentView
{
    MemberRepository _memberRepository = new MemberRepository();
    public memberProfile()
    {
        InitializeComponent();
        // This call is not awaited, so the name may appear after the constructor has returned.
        ShowMemberInfo();
    }

    private async void ShowMemberInfo() {
        var member = await _memberRepository.GetMemberByIDAPI(GlobalVariable.UserLogInID);

        if (member != null) {
            lblMemberName.Text = member.Name;
        }
    }
}
