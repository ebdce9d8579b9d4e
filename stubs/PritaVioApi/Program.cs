// Stand-in for the back-office REST API that the PritaVio.Business repositories call (see ApiServer.cs).
using PritaVioApi;

var settings = new ConfigurationBuilder().AddEnvironmentVariables("ASPNETCORE_").AddCommandLine(args).Build();
var app = ApiServer.Start(settings["urls"] ?? "http://127.0.0.1:5080");
Console.WriteLine("PritaVio API stand-in on " + string.Join(", ", app.Urls) + " (routes under /api)");
app.WaitForShutdown();
