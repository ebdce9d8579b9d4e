/*
 * Content view that builds its XAML components, then starts a non-awaited request for the
 * logged-in member's record.
 */
using PritaVio.Business;
using PritaVio.Common;

namespace LORDATRO.ContentViews;

public partial class card_light : ContentView
{
	MemberRepository _memberRepository = new MemberRepository();
	public card_light()
	{
		InitializeComponent();
		ShowMemberInfo();
	}
	private async void ShowMemberInfo()
	{
		await _memberRepository.GetMemberByIDAPI(GlobalVariable.UserLogInID);
	}
}
