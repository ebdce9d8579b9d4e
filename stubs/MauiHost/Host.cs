// Device stand-in: does a MAUI platform head's part for an app built on plain net10.0 (no screen):
// one UI thread, the app's window with a handler and alerts, the device services, and a text screen.
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;

namespace MauiHost;

/// <summary>
/// Starts an app as a platform head would and drives it by text commands (<see cref="Run"/>).
/// Everything runs on the thread that called <see cref="Start(Func{MauiApp})"/>.
/// </summary>
public sealed partial class Host
{
    public HostDispatcher Dispatcher { get; } = new();
    public HostDevice Device { get; } = new();
    public MauiApp App { get; private set; } = null!;
    public Application Application { get; private set; } = null!;
    public Window Window { get; private set; } = null!;
    /// <summary>Every alert, action sheet and prompt shown, in order; unanswered ones are pending.</summary>
    public List<Dialog> Dialogs { get; } = new();
    /// <summary>Scripted answers: a dialog that is shown takes the first one at once.</summary>
    public Queue<string> Answers { get; } = new();
    /// <summary>Quiet time after which the UI counts as settled, and the longest a command may take.</summary>
    public TimeSpan Settle { get; set; } = TimeSpan.FromMilliseconds(700);
    public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(10);
    /// <summary>How long running async handlers (async void) are waited for once nothing else moves.</summary>
    public TimeSpan HandlerWait { get; set; } = TimeSpan.FromSeconds(3);
    public Dialog? PendingDialog => Dialogs.FirstOrDefault(d => d.Pending);

    readonly StringBuilder log = new();
    Page? shown;
    IMauiContext windowContext = null!;
    static int httpInFlight;
    static readonly MethodInfo flushPending = typeof(Page).GetMethod("FlushPendingActions", BindingFlags.Instance | BindingFlags.NonPublic)!;

    static Host() => DiagnosticListener.AllListeners.Subscribe(new HttpWatch());

    Host() => Dispatcher.Error = e =>
    {
        Log($"[error] {e.GetType().Name}: {e.Message}");
        Console.Error.WriteLine(e);
    };

    /// <summary>Starts the app that <paramref name="createApp"/> builds (the app's MauiProgram.CreateMauiApp).</summary>
    public static Host Start(Func<MauiApp> createApp)
    {
        var host = new Host();
        SynchronizationContext.SetSynchronizationContext(host.Dispatcher);
        DispatcherProvider.SetCurrent(host.Dispatcher);
        host.Device.Log = host.Log;
        host.Device.Install();
        DependencyService.RegisterSingleton<IFontNamedSizeService>(new FontSizes());
        host.App = createApp();
        var services = new AlertServices(host.App.Services, host);
        var appContext = new MauiContext(services);
        host.Application = (Application)host.App.Services.GetRequiredService<IApplication>();
        Attach(host.Application, appContext);
        var window = ((IApplication)host.Application).CreateWindow(new ActivationState(appContext));
        host.Window = (Window)window;
        host.windowContext = new MauiContext(new AlertServices(host.App.Services.CreateScope().ServiceProvider, host));
        Attach(host.Window, host.windowContext);
        var alerts = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(host.Window)!;
        alerts.GetType().GetMethod("Subscribe")!.Invoke(alerts, null);
        window.Created();
        window.Activated();
        window.Resumed();
        host.Pump();
        return host;
    }

    /// <summary>Starts a bare app whose window shows the page <paramref name="createPage"/> makes.</summary>
    public static Host Start(Func<Page> createPage) =>
        Start(() => MauiApp.CreateBuilder().UseMauiApp(_ => new PageApp(createPage)).Build());

    sealed class PageApp(Func<Page> createPage) : Application
    {
        protected override Window CreateWindow(IActivationState? activationState) => new(createPage());
    }

    static void Attach(Element element, IMauiContext context)
    {
        IElementHandler handler = element is IView ? new HostViewHandler() : new HostHandler();
        handler.SetMauiContext(context);
        element.Handler = handler;
    }

    // Platform views of the app, window and shown pages: nothing is drawn, a handler only carries the MauiContext.
    sealed class HostHandler() : ElementHandler<IElement, object>(new PropertyMapper<IElement, HostHandler>())
    {
        protected override object CreatePlatformElement() => new();
    }
    sealed class HostViewHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, HostViewHandler>())
    {
        protected override object CreatePlatformView() => new();
    }

    /// <summary>Named font sizes (FontSize="Title" etc.), which each platform supplies; phone values.</summary>
    sealed class FontSizes : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16,
            NamedSize.Caption => 12, _ => 14,
        };
    }

    /// <summary>Lines the app or the host printed since the last screen (launcher, dialer, map, errors).</summary>
    public void Log(string line) { lock (log) log.AppendLine(line); }
    string TakeLog() { lock (log) { var s = log.ToString(); log.Clear(); return s; } }

    /// <summary>
    /// Runs the UI thread's queue and due timers until nothing has moved for <see cref="Settle"/>
    /// (and no HTTP call is in flight, and running async handlers had <see cref="HandlerWait"/>),
    /// at most <see cref="Timeout"/>; the page on top gets Appearing as the platform would send it.
    /// </summary>
    public void Pump(TimeSpan? settle = null, TimeSpan? timeout = null)
    {
        SynchronizationContext.SetSynchronizationContext(Dispatcher);
        var start = DateTime.UtcNow;
        DateTime quiet = start, still = start;
        while (DateTime.UtcNow - start < (timeout ?? Timeout))
        {
            var now = DateTime.UtcNow;
            if (Dispatcher.RunOne(TimeSpan.FromMilliseconds(10)) || Volatile.Read(ref httpInFlight) > 0) { quiet = still = now; continue; }
            if (Dispatcher.Operations > 0 && PendingDialog == null && now - still < HandlerWait) quiet = now;
            if (now - quiet < (settle ?? Settle)) continue;
            var top = TopPage;
            if (top == shown) break;
            var hidden = shown;
            shown = top;
            Dispatcher.Dispatch(() =>
            {
                // A page on screen gets a handler (as the platform gives each a view): that enables its alerts,
                // and shows those it asked for before it was on screen (which MAUI holds until then).
                foreach (var page in new[] { Window.Page, top }.Concat(Window.Navigation.ModalStack))
                    if (page is { Handler: null }) { Attach(page, windowContext); flushPending.Invoke(page, [page, EventArgs.Empty]); }
                if (!Popups().Contains(top)) hidden?.SendDisappearing(); // a popup leaves the page under it on screen
                top?.SendAppearing();
            });
        }
    }

    /// <summary>Runs one command (see README) and returns what the device shows afterwards.</summary>
    public string Run(string command)
    {
        command = command.Trim();
        try { if (Execute(command) is { } said) Log(said); }
        catch (Exception e) { Dispatcher.Error!(e is TargetInvocationException { InnerException: { } inner } ? inner : e); }
        var wait = command == "wait";
        Pump(wait ? TimeSpan.FromSeconds(3) : null, wait ? TimeSpan.FromSeconds(30) : null);
        return TakeLog() + Screen();
    }

    /// <summary>Reads commands (one a line) until the input ends or "quit", printing the screen after each.</summary>
    public void RunConsole(TextReader input, TextWriter output)
    {
        output.WriteLine(Run("show"));
        for (string? line; (line = input.ReadLine()) != null;)
        {
            if (line.Trim().Length == 0) continue;
            output.WriteLine("> " + line.Trim());
            if (line.Trim() == "quit") break;
            output.WriteLine(Run(line));
        }
    }

    // Alerts: MAUI asks the app's services for these keyed delegates; the host answers from the window's context.
    async Task<bool> Alert(Page page, AlertArguments a) =>
        await Show("alert", a.Title, a.Message, a.Accept, a.Cancel) is { } answer && answer == a.Accept;
    Task<string?> ActionSheet(Page page, ActionSheetArguments a) =>
        Show("action sheet", a.Title, null, [a.Destruction, .. a.Buttons, a.Cancel]);
    Task<string?> Prompt(Page page, PromptArguments a) =>
        Show("prompt", a.Title, a.Message, a.Accept, a.Cancel);

    Task<string?> Show(string kind, string? title, string? message, params string?[] buttons)
    {
        var dialog = new Dialog(kind, title, message, buttons.OfType<string>().ToList());
        Dialogs.Add(dialog);
        if (Answers.TryDequeue(out var answer) && dialog.Answer(answer) is { } refused) Log(refused);
        return dialog.Result.Task;
    }

    sealed class AlertServices(IServiceProvider services, Host host) : IServiceProvider, IKeyedServiceProvider
    {
        public object? GetService(Type serviceType) => services.GetService(serviceType);
        public object? GetKeyedService(Type serviceType, object? serviceKey) => serviceKey switch
        {
            "Microsoft.Maui.Controls.DisplayAlert" when serviceType == typeof(Func<Page, AlertArguments, Task<bool>>) =>
                new Func<Page, AlertArguments, Task<bool>>(host.Alert),
            "Microsoft.Maui.Controls.DisplayActionSheet" when serviceType == typeof(Func<Page, ActionSheetArguments, Task<string?>>) =>
                new Func<Page, ActionSheetArguments, Task<string?>>(host.ActionSheet),
            "Microsoft.Maui.Controls.DisplayPrompt" when serviceType == typeof(Func<Page, PromptArguments, Task<string?>>) =>
                new Func<Page, PromptArguments, Task<string?>>(host.Prompt),
            _ => (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey),
        };
        public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service {serviceType} keyed {serviceKey}");
    }

    /// <summary>Counts HTTP requests in flight, so that settling waits for answers from the API.</summary>
    sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object?>>
    {
        public void OnNext(DiagnosticListener listener) { if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this); }
        public void OnNext(KeyValuePair<string, object?> e)
        {
            if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref httpInFlight);
            else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref httpInFlight);
        }
        public void OnCompleted() { }
        public void OnError(Exception error) { }
    }
}

/// <summary>An alert, action sheet or prompt the app showed.</summary>
public sealed class Dialog(string kind, string? title, string? message, IReadOnlyList<string> buttons)
{
    public string Kind { get; } = kind;
    public string? Title { get; } = title;
    public string? Message { get; } = message;
    public IReadOnlyList<string> Buttons { get; } = buttons;
    internal TaskCompletionSource<string?> Result { get; } = new();
    public bool Pending => !Result.Task.IsCompleted;

    /// <summary>Presses a button (a prompt takes the text typed, or its cancel button); returns why not, or null.</summary>
    public string? Answer(string answer)
    {
        if (Kind == "prompt") { Result.TrySetResult(answer == Buttons.LastOrDefault() ? null : answer); return null; }
        var button = Buttons.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase));
        if (button == null) return $"no button '{answer}' on the {Kind}";
        Result.TrySetResult(button);
        return null;
    }

    public override string ToString() =>
        $"!! {Kind}: {Title}{(string.IsNullOrEmpty(Message) ? "" : " — " + Message)}  {string.Join(" ", Buttons.Select(b => $"<{b}>"))}";
}
