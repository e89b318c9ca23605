/*
 * Sets up the application shell: it copies device and app details into the shared Settings object,
 * picks the root page from what secure storage holds, and wires push notifications to a server
 * fetch that shows pending notices one at a time in a modal. Tap handlers open the menu, POS
 * options and card application pages, and read each page's outcome from its BindingContext string
 * when it disappears. The lifecycle overrides record the time in Settings on start and sleep, and
 * on resume a PIN page is demanded after more than 60 seconds away while logged in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using SelraRia.Helpers;
using Plugin.DeviceInfo;
using Newtonsoft.Json;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Views;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using SelraRia.CardViews;
using SelraRia.DataModel;
using SelraRia.POSViews;
using Plugin.SecureStorage;

namespace SelraRia
{
    public partial class App : Application
    {
        /// <summary>
        /// Only oWelcomePage is used as built here; the menu and PIN pages are rebuilt each time
        /// they are shown.
        /// </summary>
        private WelcomePage oWelcomePage;
        private SelraRiaPage oSelraRiaPage;
        private MenuPage oMenuPage;
        private PinPage oPinPage;

        public App()
        {
            InitializeComponent();

            // Registers the icon font modules before any page below is constructed.
            Plugin.Iconize.Iconize.With(new Plugin.Iconize.Fonts.EntypoPlusModule()).With(new Plugin.Iconize.Fonts.FontAwesomeRegularModule()).With(new Plugin.Iconize.Fonts.FontAwesomeBrandsModule()).With(new Plugin.Iconize.Fonts.FontAwesomeSolidModule()).With(new Plugin.Iconize.Fonts.IoniconsModule()).With(new Plugin.Iconize.Fonts.MaterialModule()).With(new Plugin.Iconize.Fonts.MaterialDesignIconsModule()).With(new Plugin.Iconize.Fonts.MeteoconsModule()).With(new Plugin.Iconize.Fonts.SimpleLineIconsModule()).With(new Plugin.Iconize.Fonts.TypiconsModule());

            oWelcomePage = new WelcomePage(false);
            oSelraRiaPage = new SelraRiaPage();
            oMenuPage = new MenuPage();
            oPinPage = new PinPage(2);

            // Device and app details are stored once here and later sent as form fields by
            // GetNotifications; DeviceLanguage may be null, and GetNotifications then falls back
            // to "en".
            Settings.Default.DevicePlatform = CrossDeviceInfo.Current.Platform.ToString();
            Settings.Default.DeviceVersion = CrossDeviceInfo.Current.Version.ToString();
            Settings.Default.DeviceLanguage = CrossSecureStorage.Current.GetValue("DeviceLanguage");
            Settings.Default.DeviceID = CrossDeviceInfo.Current.Id;
            Settings.Default.AppVersion = CrossDeviceInfo.Current.AppVersion;
            Settings.Default.AppBuild = CrossDeviceInfo.Current.AppBuild;

            CreditCardPage myPayPage = new CreditCardPage();

            // Settings keeps its previous UserToken when secure storage has no such key.
            if (CrossSecureStorage.Current.HasKey("UserToken"))
            {
                Settings.Default.UserToken = CrossSecureStorage.Current.GetValue("UserToken");
            }

            // WelcomePage(true) is used only when a non-blank DeviceKey is stored; a missing or
            // blank key keeps the WelcomePage(false) built above. Every branch wraps the page in a
            // TransitionNavigationPage so later Navigation push and pop calls have a stack to work
            // on.
            if (CrossSecureStorage.Current.HasKey("DeviceKey"))
            {
                Settings.Default.DeviceKey = CrossSecureStorage.Current.GetValue("DeviceKey");

                if (String.IsNullOrWhiteSpace(Settings.Default.DeviceKey))
                {
                    MainPage = new Effects.TransitionNavigationPage(oWelcomePage);
                }
                else
                {
                    oWelcomePage = new WelcomePage(true);
                    MainPage = new Effects.TransitionNavigationPage(oWelcomePage);
                }

            }
            else
            {
                MainPage = new Effects.TransitionNavigationPage(oWelcomePage);
            }

            // Opening a notification starts a fresh server fetch instead of reading the
            // notification payload.
            OneSignal.Current.StartInit("YOUR_ONESIGNAL_APP_ID").HandleNotificationOpened((OSNotificationOpenedResult result) => {
                this.GetNotifications();
            }).HandleNotificationReceived((OSNotification notification) => {
                string JsonNotification = notification.ToString();
            }).EndInit();
        }

        public void MenuHandle_Tapped(object sender, EventArgs e)
        {

            // A new MenuPage on each tap means the Disappearing handler below is attached to one
            // instance only, and handlers don't pile up on a shared page.
            oMenuPage = new MenuPage();

            MainPage.Navigation.PushAsync(oMenuPage);

            // The menu reports its outcome through BindingContext. With "SignOut", one more page
            // is popped once the menu is gone, so a stack of Welcome, X, Menu ends as Welcome. Any
            // other value, or null, leaves the stack alone.
            oMenuPage.Disappearing += async (sender2, e2) =>
            {
                if (oMenuPage.BindingContext != null && oMenuPage.BindingContext.ToString() == "SignOut")
                {
                    await MainPage.Navigation.PopAsync();
                }
            };
        }

        /// <summary>
        /// Pops whatever page is on top of the navigation stack.
        /// </summary>
        public void Handle_Clicked(object sender, EventArgs e)
        {
            MainPage.Navigation.PopAsync();
        }

        public void Handle_Tapped(object sender, EventArgs e)
        {
            MainPage.Navigation.PopAsync();
        }

        public void POSHandle_Tapped(object sender, EventArgs e)
        {
            POSMenuOption oPOSMenuOption = new POSMenuOption();

            // The handler is attached before the popup is pushed, so its closing is always seen.
            // "NewCard" opens the card application with a new, empty TransactionSummary; any other
            // choice, or null, does nothing.
            oPOSMenuOption.Disappearing += async (sender2, e2) =>
            {
                if (oPOSMenuOption.BindingContext != null)
                {
                    if (oPOSMenuOption.BindingContext.ToString() == "NewCard")
                    {
                        TransactionSummary oTransactionSummary = new TransactionSummary();
                        await MainPage.Navigation.PushAsync(new SelraRiaCardApplication(oTransactionSummary));
                    }
                }
            };

            MainPage.Navigation.PushPopupAsync(oPOSMenuOption);
        }

        public async void GetNotifications()
        {
            try
            {
                // Only one notice modal is shown at a time. The flag is set just before the modal
                // is pushed, and it is cleared when the modal is closed and in OnStart.
                if (!Settings.Default.NotificationBusy)
                {
                    // The relative "GetNotifications" is resolved against a base address that ends
                    // in "User/", so the post goes to ApiUrl followed by "User/GetNotifications";
                    // the trailing slash keeps "User" in the path.
                    var uri = Settings.Default.ApiUrl + "User/";

                    var HttpNofiticationService = new HttpClient();
                    // The buffered response is capped at 256000 bytes, and a larger body makes
                    // PostAsync throw, which lands in the outer catch.
                    HttpNofiticationService.MaxResponseContentBufferSize = 256000;
                    HttpNofiticationService.BaseAddress = new Uri(uri);

                    var UserID = CrossSecureStorage.Current.GetValue("UserToken");

                    if (Settings.Default.DeviceLanguage == null)
                    {
                        Settings.Default.DeviceLanguage = "en";
                    }

                    // DeviceKey fills both the DeviceKey and DeviceToken fields, and UserToken
                    // fills both UserToken and SessionToken.
                    var content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                        new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                        new KeyValuePair<string, string>("RequestData", ""),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                    });

                    var result = await HttpNofiticationService.PostAsync("GetNotifications", content);

                    if (result.IsSuccessStatusCode)
                    {

                        var ContentData = await result.Content.ReadAsStringAsync();

                        // The reply is read as dynamic JSON. A missing ResponseStatus compares
                        // unequal to "success" and goes to the error branch.
                        dynamic ParseData = JsonConvert.DeserializeObject(ContentData);

                        if (ParseData.ResponseStatus == "success")
                        {
                            dynamic Notifications = ParseData.UserNotifications;
                            Settings.Default.UserNotifications = ParseData.UserNotifications;



                            bool ShowNotification = false;

                            // Only the first notice is shown. With three pending, the first opens;
                            // closing it re-runs GetNotifications, which fetches the list again
                            // and shows the next one.
                            if (Notifications.Count > 0)
                            {
                                dynamic NotificationItem = Notifications[0];

                                string PaymentRequestType = NotificationItem.OtherDetails.PaymentRequestType;

                                if (!ShowNotification)
                                {
                                    ShowNotification = true;

                                    // The flag is set before the awaited push, so a call that
                                    // arrives while the modal is opening returns without doing
                                    // anything.
                                    Settings.Default.NotificationBusy = true;

                                    NotificationModalPage NotificationModalPage = new NotificationModalPage(NotificationItem);
                                    NotificationModalPage.Disappearing += async (sender2, e2) =>
                                    {
                                        this.GetNotifications();
                                        // Cleared after the re-run has read it, so a modal closed
                                        // with back is not shown again at once but later notices
                                        // still are. A modal still on the stack was only hidden
                                        // (the app paused), so the flag stays set.
                                        if (!MainPage.Navigation.ModalStack.Contains(NotificationModalPage))
                                        {
                                            Settings.Default.NotificationBusy = false;
                                        }
                                    };

                                    await MainPage.Navigation.PushModalAsync(NotificationModalPage);
                                }
                            }

                        }
                        else
                        {
                            string ErrorMessage = ParseData.ResponseError;
                            // The error popup is shown on the main thread after any open popups
                            // are closed; a failure to close them is ignored so the message still
                            // appears.
                            Device.BeginInvokeOnMainThread(async () =>
                            {

                                try
                                {
                                    await MainPage.Navigation.PopAllPopupAsync(true);
                                }
                                catch (Exception)
                                {

                                }

                                await MainPage.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                            });

                        }
                    }
                    else
                    {
                        // A non-success HTTP status shows the localized generic message in the
                        // same way.
                        var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                        Device.BeginInvokeOnMainThread(async () =>
                        {

                            try
                            {
                                await MainPage.Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            {

                            }

                            await MainPage.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, parsing and dynamic-binding failures are all reported through ShowError
                // instead of escaping this async void method.
                Settings.Default.ShowError(ex.Message);
            }
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            Settings.Default.AppLogin = false;
            // A fresh start counts as logged out and awake and starts the clock; clearing
            // NotificationBusy stops a flag left set earlier from blocking every later notice.
            Settings.Default.AppSleeping = false;
            Settings.Default.AppTime = DateTime.Now;
            Settings.Default.NotificationBusy = false;
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
            Settings.Default.AppTime = DateTime.Now;
            // OnResume measures the time away from this stamp.
            Settings.Default.AppSleeping = true;
        }

        protected void ShowPinPage()
        {
            // Popups are cleared first so they don't cover the PIN modal. The pop isn't awaited,
            // so the catch sees only exceptions thrown synchronously.
            oPinPage = new PinPage(2);

            try
            {
                MainPage.Navigation.PopAllPopupAsync(true);
            }
            catch (Exception)
            {

            }

            oPinPage.Disappearing += async (sender2, e2) =>
            {
                // The PIN page returns its result in BindingContext; a null or blank value shows a
                // new PIN page, so the prompt repeats until something non-blank comes back.
                if (String.IsNullOrWhiteSpace((string)oPinPage.BindingContext))
                {
                    ShowPinPage();
                }
            };

            MainPage.Navigation.PushModalAsync(oPinPage);
        }

        protected override void OnResume()
        {

            // Example: logged in, slept at 10:00:00 and resumed at 10:01:30 gives 90 s, over 60,
            // so the PIN page opens; resuming at 10:00:45 gives 45 s and nothing happens. When not
            // logged in, no PIN is ever asked here.
            DateTime DateTimeNow = DateTime.Now;

            if (Settings.Default.AppLogin)
            {
                if ((DateTimeNow - Settings.Default.AppTime).TotalSeconds > 60)
                {
                    ShowPinPage();
                    // The clock restarts once the PIN page has been requested.
                    Settings.Default.AppTime = DateTime.Now;
                }
            }
        }
    }
}
