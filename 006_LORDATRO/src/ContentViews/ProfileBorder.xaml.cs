/*
 * Fetches the logged-in member's record by ID when the view is constructed and shows the member's
 * name in a label.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using PritaVio.Business;


namespace LORDATRO.ContentViews;

public partial class ProfileBorder : ContentView
{
    private MemberRepository _memberRepository = new MemberRepository();
    public ProfileBorder()
    {
        InitializeComponent();
        // This is not awaited, so the constructor returns before the data arrives. The label keeps
        // its markup text until the lookup completes, and is left unchanged if no member is
        // returned.
        ShowMemberInfo();
    }

    private async void ShowMemberInfo()
    {
        var data = await _memberRepository.GetMemberByIDAPI(PritaVio.Common.GlobalVariable.UserLogInID);
        if (data != null)
        {
            lblMemberName.Text = data.Name;
        }
    }
}
