using Microsoft.Maui.Dispatching;

namespace PRITAVIO.Tests.Library;

/// <summary>
/// Runs dispatched work at once on the calling thread, as a UI thread would; MAUI bindings need a
/// dispatcher before a bound value may change.
/// </summary>
sealed class TestDispatcher : IDispatcher, IDispatcherProvider
{
    public static void Install() => DispatcherProvider.SetCurrent(new TestDispatcher());

    public bool IsDispatchRequired => false;
    public bool Dispatch(Action action) { action(); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    public IDispatcher GetForCurrentThread() => this;
}
