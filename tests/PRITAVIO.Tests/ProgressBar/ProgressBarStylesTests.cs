/*
 * Checks that the merged SfCircularProgressBarStyles dictionary colours the bar from application
 * resources. It also checks that changing a resource later recolours the bar, so the colours must
 * be taken as dynamic references.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ProgressBar;

namespace PRITAVIO.Tests.ProgressBar;

public class ProgressBarStylesTests
{
    [Fact]
    public void MergedStylesColourTheBarAndFollowResourceChanges()
    {
        var app = new Application();
        app.Resources["SfCircularProgressBarTrackColor"] = Colors.LightGray;
        app.Resources["SfCircularProgressBarProgressColor"] = Colors.Green;
        app.Resources.MergedDictionaries.Add(new SfCircularProgressBarStyles());
        var bar = new SfCircularProgressBar();
        // Parenting the page to the app puts the bar in the app's resource chain, which is how its
        // fills find the colours.
        new ContentPage { Content = bar }.Parent = app;

        Assert.Equal(Colors.LightGray, ((SolidColorBrush)bar.TrackFill).Color);
        Assert.Equal(Colors.Green, ((SolidColorBrush)bar.ProgressFill).Color);

        app.Resources["SfCircularProgressBarProgressColor"] = Colors.Red;
        Assert.Equal(Colors.Red, ((SolidColorBrush)bar.ProgressFill).Color);
    }
}
