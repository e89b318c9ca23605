// Stand-in for the app's web API: `dotnet run --project stubs/WalletApi -- --urls http://127.0.0.1:5080`.
using System;
using WalletApi;

var url = "http://127.0.0.1:5080";
for (var i = 0; i < args.Length - 1; i++)
{
    if (args[i] == "--urls")
    {
        url = args[i + 1].Split(';')[0];
    }
}
foreach (var a in args)
{
    if (a.StartsWith("--urls=", StringComparison.Ordinal))
    {
        url = a.Substring(7).Split(';')[0];
    }
}
await using var server = await WalletApiServer.StartAsync(url);
Console.WriteLine("WalletApi listening on " + server.Url + " (Ctrl+C to stop)");
await server.WaitForShutdownAsync();
