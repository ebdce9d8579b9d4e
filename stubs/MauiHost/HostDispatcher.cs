// Device stand-in: the single UI thread of a MAUI platform head (dispatcher, timers, SynchronizationContext).
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace MauiHost;

/// <summary>
/// The one UI thread: the thread that created it. Work posted from anywhere (Dispatch, awaits that
/// resume on the UI thread) is queued and run by <see cref="RunOne"/>; delayed work and timers run
/// when due.
/// </summary>
public sealed class HostDispatcher : SynchronizationContext, IDispatcher, IDispatcherProvider
{
    readonly BlockingCollection<Action> queue = new();
    readonly List<(DateTime Due, Action Work)> delayed = new();
    int operations;

    public int ThreadId { get; } = Environment.CurrentManagedThreadId;
    /// <summary>async void methods still running (counted through OperationStarted/Completed).</summary>
    public int Operations => Volatile.Read(ref operations);
    public Action<Exception>? Error { get; set; }

    public bool IsDispatchRequired => Environment.CurrentManagedThreadId != ThreadId;
    public bool Dispatch(Action action) { queue.Add(action); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        lock (delayed) delayed.Add((DateTime.UtcNow + delay, action));
        return true;
    }
    public IDispatcherTimer CreateTimer() => new Timer(this);
    IDispatcher IDispatcherProvider.GetForCurrentThread() => this;

    public override void Post(SendOrPostCallback d, object? state) => queue.Add(() => d(state));
    public override void Send(SendOrPostCallback d, object? state)
    {
        if (!IsDispatchRequired) { d(state); return; }
        using var done = new ManualResetEventSlim();
        queue.Add(() => { try { d(state); } finally { done.Set(); } });
        done.Wait();
    }
    public override void OperationStarted() => Interlocked.Increment(ref operations);
    public override void OperationCompleted() => Interlocked.Decrement(ref operations);
    public override SynchronizationContext CreateCopy() => this;

    /// <summary>Runs the due delayed work, then one queued item if one comes within the wait.
    /// Returns whether a queued item ran (timer ticks do not count as activity).</summary>
    public bool RunOne(TimeSpan wait)
    {
        List<Action> due;
        lock (delayed)
        {
            var now = DateTime.UtcNow;
            due = delayed.Where(d => d.Due <= now).Select(d => d.Work).ToList();
            delayed.RemoveAll(d => d.Due <= now);
        }
        foreach (var work in due) Run(work);
        if (!queue.TryTake(out var action, wait)) return false;
        Run(action);
        return true;
    }

    void Run(Action action)
    {
        try { action(); }
        catch (Exception e) { Error?.Invoke(e); }
    }

    sealed class Timer(HostDispatcher dispatcher) : IDispatcherTimer
    {
        int generation;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning { get; private set; }
        public event EventHandler? Tick;
        public void Start() { if (IsRunning) return; IsRunning = true; Schedule(++generation); }
        public void Stop() { IsRunning = false; generation++; }
        void Schedule(int gen) => dispatcher.DispatchDelayed(Interval, () =>
        {
            if (!IsRunning || gen != generation) return;
            if (!IsRepeating) IsRunning = false;
            Tick?.Invoke(this, EventArgs.Empty);
            if (IsRunning && gen == generation) Schedule(gen);
        });
    }
}
