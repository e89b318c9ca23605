// Stand-in for the phone: starts the app headless and prints the page a phone would show. See the README.
using System;
using System.IO;
using Phone;

string api = null;
string storage = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SelraRia.Phone");
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--api")
    {
        api = args[i + 1];
    }
    else if (args[i] == "--storage")
    {
        storage = args[i + 1];
    }
}
if (api == null)
{
    Console.Error.WriteLine("usage: Phone --api URL [--storage DIR]");
    return 2;
}
if (!api.EndsWith("/"))
{
    api += "/";
}
Directory.CreateDirectory(storage);

var phone = PhoneHost.Start(api, storage);
var page = phone.CurrentPage;
Console.WriteLine("Page: " + page.GetType().FullName);
Console.WriteLine("Title: " + page.Title);
foreach (var text in PhoneHost.VisibleTexts(page))
{
    Console.WriteLine("  " + text);
}
foreach (var alert in phone.Alerts)
{
    Console.WriteLine("Alert: " + alert);
}
phone.Close();
return 0;
