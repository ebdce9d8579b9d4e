// Device stand-in: runs the LORDATRO app headless in place of a phone, driven by commands on stdin
// (see Host and the README's "Running the app").
using MauiHost;
using Microsoft.Maui.Hosting;

Func<MauiApp> createApp = LORDATRO.MauiProgram.CreateMauiApp;

Host.Start(createApp).RunConsole(Console.In, Console.Out);
