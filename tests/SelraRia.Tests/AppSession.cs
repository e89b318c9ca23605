// Test helper: the web API stand-in on a free loopback port and the app started on the phone stand-in, as a user finds them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Phone;
using WalletApi;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelraRia.Tests
{
    public sealed class AppSession : IDisposable
    {
        private readonly List<string> _folders = new List<string>();

        private AppSession(WalletApiServer api)
        {
            Api = api;
        }

        public WalletApiServer Api { get; }

        public WalletState State => Api.State;

        public string Storage { get; private set; }

        public PhoneHost Phone { get; private set; }

        public Page Page => Phone.CurrentPage;

        /// <summary>
        /// Starts the API and the app with an empty phone; <paramref name="stored"/> puts keys in the
        /// phone's secure storage before the app starts, as an earlier run of the app would have.
        /// </summary>
        public static AppSession Start(params (string Key, string Value)[] stored)
        {
            var session = new AppSession(WalletApiServer.StartAsync("http://127.0.0.1:0").GetAwaiter().GetResult());
            session.StartPhone(stored);
            return session;
        }

        /// <summary>Starts the app on another phone against the same API (one phone runs at a time), its storage holding <paramref name="stored"/>.</summary>
        public void StartPhone(params (string Key, string Value)[] stored)
        {
            Storage = Directory.CreateTempSubdirectory("selraria-phone-").FullName;
            _folders.Add(Storage);
            Plugin.SecureStorage.CrossSecureStorage.Folder = Storage;
            foreach (var (key, value) in stored)
            {
                Plugin.SecureStorage.CrossSecureStorage.Current.SetValue(key, value);
            }
            ResetSettings();
            Phone = PhoneHost.Start(Api.Url, Storage);
        }

        /// <summary>Settings.Default outlives an app instance in this process; a phone starts each app with fresh settings.</summary>
        private static void ResetSettings()
        {
            var fresh = Activator.CreateInstance(typeof(Helpers.Settings), true);
            foreach (var property in typeof(Helpers.Settings).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                property.SetValue(Helpers.Settings.Default, property.GetValue(fresh));
            }
        }

        public T Named<T>(string name) where T : Element
        {
            return Phone.FindAll<T>(true).FirstOrDefault(e => e.StyleId == name)
                ?? throw new InvalidOperationException(name + " is not on " + Page.GetType().Name);
        }

        public Button Button(string text)
        {
            return Phone.FindAll<Button>().FirstOrDefault(b => b.Text == text)
                ?? throw new InvalidOperationException("No button \"" + text + "\" on " + Page.GetType().Name + ": " + string.Join(" | ", PhoneHost.VisibleTexts(Page)));
        }

        public void Click(string text) => Phone.Click(Button(text));

        /// <summary>While set, the app's requests go to a loopback port where nothing listens, as with the phone's network lost.</summary>
        public bool NetworkLost { set => Helpers.Settings.Default.ApiUrl = value ? "http://127.0.0.1:9/" : Api.Url; }

        /// <summary>Whether the loader popup is anywhere in the popup stack, shown or under another popup.</summary>
        public bool LoaderShown => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Any(p => p is Views.PageLoader);

        public bool Shows(string text) => PhoneHost.VisibleTexts(Page).Any(t => t.Contains(text));

        /// <summary>Types a PIN on the PIN page's keypad and confirms it.</summary>
        public void EnterPin(string pin)
        {
            Assert.IsType<Views.PinPage>(Page);
            foreach (char digit in pin)
            {
                Click(digit.ToString());
            }
            Phone.Tap(Phone.FindAll<Plugin.Iconize.IconImage>().Single(i => i.Icon == "ion-ios-checkmark-circle"));
        }

        /// <summary>
        /// From the welcome page of a phone that knows the user's device key: sign in, e-mail, PIN, to the landing page.
        /// </summary>
        public void LogIn(string email, string pin)
        {
            Click(Resx.AppResources.SignIn);
            Phone.Type(Named<Entry>("txtEmail"), email);
            Click(Resx.AppResources.login);
            EnterPin(pin);
            Phone.WaitFor(() => Page is Views.LandingPage);
        }

        public void Dispose()
        {
            Phone?.Close();
            Api.DisposeAsync().AsTask().GetAwaiter().GetResult();
            foreach (var folder in _folders)
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
