using MauiHost;
using Microsoft.Maui.Hosting;
using Mopups.Services;

namespace PRITAVIO.Tests.LibraryJobs;

/// <summary>
/// Starts library pages in the device stand-in, in an app that defines the resource keys the
/// library's XAML names (as each app of the family does), with a fresh device folder and no popups.
/// </summary>
static class LibraryHost
{
    public static Host Start(Func<Page> page)
    {
        Environment.SetEnvironmentVariable("MAUIHOST_DATA", Path.Combine(Path.GetTempPath(), "pritavio-tests", Guid.NewGuid().ToString("N")));
        Environment.SetEnvironmentVariable("MAUIHOST_NETWORK", null);
        while (MopupService.Instance.PopupStack.Count > 0)
            MopupService.Instance.PopAsync(false);
        return Host.Start(() => MauiApp.CreateBuilder().UseMauiApp(_ => new StyledApp(page)).Build());
    }

    /// <summary>Runs the UI thread until the task (whose continuations come back to it) is done.</summary>
    public static T Await<T>(this Host host, Task<T> task)
    {
        while (!task.IsCompleted)
            host.Pump();
        return task.GetAwaiter().GetResult();
    }

    sealed class StyledApp : Application
    {
        readonly Func<Page> page;

        public StyledApp(Func<Page> page)
        {
            this.page = page;
            Resources["Title1"] = new Style(typeof(Label));
            Resources["Title2"] = new Style(typeof(Label));
            Resources["FeatureBorder"] = new Style(typeof(Border));
            Resources["ButtonPrimaryStyle"] = new Style(typeof(Button));
        }

        protected override Window CreateWindow(IActivationState? activationState) => new(page());
    }
}
