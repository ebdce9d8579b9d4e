/*
 * Builds the page's markup-declared controls when the page is constructed.
 */
using PritaVio.MauiViews.ViewModels.Onboardings;

namespace PritaVio.MauiViews.Onboardings;

public partial class WalkthroughImage2Page
{
    public WalkthroughImage2Page()
    {
        InitializeComponent();
    }
}
