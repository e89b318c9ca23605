/*
 * Drives the home screen. It fetches the user's notifications and opens a modal for the first
 * pending gateway payment request. It also routes choices made in the Pay and More popups to the
 * matching pages. Each popup handler builds a fresh popup, subscribes to its Disappearing event
 * and reads its BindingContext as a string key to pick where to go; a null key means nothing
 * opens. GetNotifications calls itself again when its modal closes, so gateway requests appear one
 * at a time until a fetch returns none of that type. Failures surface through ErrorMessagePopup or
 * Settings.ShowError.
 */
using System;
using System.Collections.Generic;
using SelraRia.TopupViews;
using SelraRia.WithdrawalViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Media;
using SelraRia.Resx;
using Newtonsoft.Json;
using Plugin.SecureStorage;
using System.Net.Http;
using Rg.Plugins.Popup.Extensions;
using CarouselView.FormsPlugin.Abstractions;
using SelraRia.POSViews;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
        MenuPage oMenuPage;

        void Handle_PositionSelected(object sender, PositionSelectedEventArgs e)
        {
        }

        void Handle_Scrolled(object sender, CarouselView.FormsPlugin.Abstractions.ScrolledEventArgs e)
        {
        }

        /// <summary>
        /// Posts the device and session fields to User/GetNotifications and stores the returned
        /// list in Settings.UserNotifications. It then shows NotificationModalPage for the first
        /// entry whose type is SelraRiaGateway. Being async void, callers cannot await it or see
        /// its exceptions; anything thrown up to the end of the try is reported through ShowError
        /// instead.
        /// </summary>
        async void GetNotifications()
        {
            try
            {
                var baseuri = SelraRia.Helpers.Settings.Default.ApiUrl + "User/";
                var client = new HttpClient(); ;
                // A response body larger than 256,000 bytes makes the buffered PostAsync throw,
                // and the outer catch reports that through ShowError.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(baseuri);
                var accessToken = CrossSecureStorage.Current.GetValue("UserToken", null);

                // Writes the "en" default back into settings, so the DeviceLanguage field below
                // and later reads of the setting are never null.
                if (Helpers.Settings.Default.DeviceLanguage == null) { Helpers.Settings.Default.DeviceLanguage = "en"; }

                // DeviceToken is filled from the DeviceKey setting and SessionToken from the
                // UserToken setting, so each pair always carries the same value.
                var content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", ""),
                    new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken)
                });

                // The relative path resolves against a base address ending in "User/"; without
                // that trailing slash, Uri resolution would replace the "User" segment instead of
                // appending to it.
                var response = await client.PostAsync("GetNotifications", content);

                // A non-success HTTP status shows a generic localized message, while a success
                // status whose ResponseStatus is not "success" shows the server's own
                // ResponseError text.
                if (response.IsSuccessStatusCode)
                {
                    dynamic obj = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    if (obj.ResponseStatus == "success")
                    {
                        dynamic UserNotifications = obj.UserNotifications;

                        // Stored before any modal opens, so other pages reading the setting see
                        // this fetch's list even while the modal is up.
                        Helpers.Settings.Default.UserNotifications = obj.UserNotifications;

                        bool NotificationCheck = false;

                        // NotificationCheck limits this pass to a single modal, the first entry
                        // whose PaymentRequestType is "SelraRiaGateway"; the loop still visits the
                        // rest without acting on them.
                        foreach (dynamic oNotification in UserNotifications)
                        {
                            string NotificationType = oNotification.OtherDetails.PaymentRequestType; ;

                            if (NotificationType == "SelraRiaGateway" && NotificationCheck == false)
                            {
                                NotificationCheck = true;
                                var secondPage = new NotificationModalPage(oNotification);
                                // Closing the modal triggers a brand-new fetch with its own
                                // client, so the next pending gateway request, if the server still
                                // returns one, opens in turn.
                                secondPage.Disappearing += async (sender2, e2) =>
                                {
                                    GetNotifications();
                                };
                                // The await finishes once the modal is pushed, not when it is
                                // closed, so the loop resumes and finishes while the modal is
                                // still on screen.
                                await Navigation.PushModalAsync(secondPage);
                            }
                        }
                    }
                    else
                    {
                        string ErrorMessage = obj.ResponseError;

                        // The popup work is posted to the main thread so both popup calls run on
                        // the UI thread.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // Existing popups, such as a loader, are cleared first so the
                                // error is not stacked beneath them; any exception from this pop
                                // is ignored so the error popup still appears.
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception e)
                            {

                            }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });
                    }
                }
                else
                {
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception e)
                        {

                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                    });
                }

            }
            catch (Exception ex)
            {
                // Catches network and parsing failures from the steps above; errors raised inside
                // the BeginInvokeOnMainThread callbacks happen later and are not caught here.
                Helpers.Settings.Default.ShowError(ex.Message);
            }

        }

        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// Replaced with a new instance on each Pay click; the Disappearing handler reads this
        /// field when the popup closes.
        /// </summary>
        PayPopup oPayPopup = new PayPopup();
        MoreMenuPopup oMoreMenuPopup = new MoreMenuPopup();
        /// <summary>
        /// Hides the navigation bar and makes CreateListItemCell build each WalletList cell. The
        /// MenuPage is created once here and kept for the page's lifetime.
        /// </summary>
        public LandingPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            WalletList.ItemTemplate = new DataTemplate(CreateListItemCell);

            oMenuPage = new MenuPage();
        }

        /// <summary>
        /// Pushes the QR page with animation without awaiting it, so the handler returns at once.
        /// </summary>
        void QRHandle_Clicked(object sender, EventArgs e)
        {
            var aboutPage = new QRCodePage() { };

            Navigation.PushAsync(aboutPage, true);
        }

        /// <summary>
        /// Opens the full notifications list; like the QR handler, the push is not awaited.
        /// </summary>
        void ShowNotifications(object sender, EventArgs e)
        {
            var aboutPage = new NotificationsPage() { };

            Navigation.PushAsync(aboutPage, true);
        }

        /// <summary>
        /// Opens the Pay popup; the choice is acted on only after the popup disappears, by
        /// switching on its BindingContext string. Unknown keys fall through the switch and do
        /// nothing.
        /// </summary>
        async void PayHandle_Clicked(object sender, EventArgs e)
        {
            oPayPopup = new PayPopup();

            oPayPopup.Disappearing += async (sender2, e2) =>
            {
                // A null BindingContext means the popup closed without a selection, so no page
                // opens.
                if (oPayPopup.BindingContext != null)
                {
                    switch (oPayPopup.BindingContext.ToString())
                    {
                        case "TopUp":
                            await Navigation.PushAsync(new TopUpPage());
                            break;

                        case "Withdraw":
                            await Navigation.PushAsync(new WithdrawalPage());
                            break;

                        case "SendMoney":
                            // SendMoney opens a second-level popup that follows the same pattern.
                            // Its BindingContext picks local or global sending, or the history for
                            // either.
                            var secondPage = new SendMoneyViews.SendPayMenu();
                            secondPage.Disappearing += async (sender5, e5) =>
                            {
                                if (secondPage.BindingContext != null)
                                {
                                    switch (secondPage.BindingContext.ToString())
                                    {
                                        case "Local":
                                            await Navigation.PushAsync(new SendMoneyViews.PayPage(null));
                                            break;

                                        case "Global":
                                            await Navigation.PushAsync(new SendMoneyViews.SendMoneyPage());
                                            break;

                                        case "LocalHistory":
                                            await Navigation.PushAsync(new SendMoneyViews.MyPayHistory());
                                            break;

                                        case "GlobalHistory":
                                            await Navigation.PushAsync(new SendMoneyViews.MySendMoneyHistory());
                                            break;
                                    }
                                }
                            };

                            await Navigation.PushPopupAsync(secondPage);

                            break;

                        case "RequestMoney":
                            await Navigation.PushAsync(new RequestViews.RequestPage());
                            break;
                        case "WalletToCard":

                            // A card ID made up only of "Removed" counts the same as no card, and
                            // so does a null ID.
                            if (!string.IsNullOrEmpty(((string)Helpers.Settings.Default.UserDetails.SelraRiaCardClientID)?.Replace("Removed","")))
                            {
                                await Navigation.PushAsync(new SendMoneyViews.WalletToCard());
                            }
                            else
                            {
                                Helpers.Settings.Default.ShowError(Resx.AppResources.NoCardAvailable);
                            }

                            break;

                        case "CardToWallet":

                            // Uses the same card check as WalletToCard. For example, an ID of
                            // "Removed" becomes "" and shows NoCardAvailable, while an ID of
                            // "ab12" passes unchanged and opens CardToWallet.
                            if (!string.IsNullOrEmpty(((string)Helpers.Settings.Default.UserDetails.SelraRiaCardClientID)?.Replace("Removed", "")))
                            {
                                await Navigation.PushAsync(new SendMoneyViews.CardToWallet());
                            }
                            else
                            {
                                Helpers.Settings.Default.ShowError(Resx.AppResources.NoCardAvailable);
                            }

                            break;

                    }
                }
            };

            await Navigation.PushPopupAsync(oPayPopup);
        }

        /// <summary>
        /// The try covers only creating and pushing the popup. The Disappearing handler runs later,
        /// after the popup closes, so exceptions thrown in its cases are outside this catch.
        /// </summary>
        async void MoreHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                oMoreMenuPopup = new MoreMenuPopup();
                oMoreMenuPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oMoreMenuPopup.BindingContext != null)
                    {
                        switch (oMoreMenuPopup.BindingContext.ToString())
                        {
                            case "BuyAirtime":

                                goBuyAirtime();
                                break;


                            case "SelraRiaCard":

                                goManageCard();

                                break;

                            case "POS":

                                // Only a UserType of exactly "5" opens the sales page; every other
                                // value, including null, gets the merchant-only error.
                                string UserType = Helpers.Settings.Default.UserDetails.UserType;

                                if (UserType == "5")
                                {
                                    var secondPage = new SalesPage();

                                    // Sets AppLogin to true whenever the sales page disappears,
                                    // whatever happened on it.
                                    secondPage.Disappearing += async (sender3, e3) =>
                                    {
                                        Helpers.Settings.Default.AppLogin = true;
                                    };

                                    await Navigation.PushAsync((secondPage));
                                }
                                else
                                {
                                    Helpers.Settings.Default.ShowError(Resx.AppResources.FeatureForMerchants);
                                }

                                break;

                            case "Rewards":

                                // Rewards, Insurance and EventTickets all show the same
                                // not-available popup. They push it through
                                // Application.Current.MainPage's navigation rather than this
                                // page's.
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Application.Current.MainPage.Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Thisfunctionalityisnotyetavailable), true);
                                });

                                break;

                            case "Insurance":

                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Application.Current.MainPage.Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Thisfunctionalityisnotyetavailable), true);
                                });

                                break;

                            case "Agency":

                                // Agency opens the agency list directly, with no user-type or card
                                // check.
                                var oAgenceyPage = new Agency.AgencyList();

                                await Navigation.PushAsync(oAgenceyPage);

                                break;

                            case "EventTickets":

                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Application.Current.MainPage.Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Thisfunctionalityisnotyetavailable), true);
                                });


                                break;

                            // MSecure hands off to startMsecure and shows nothing here itself.
                            case "MSecure":

                                startMsecure();

                                break;
                        }
                    }
                };

                // The popup is pushed after the handler is attached, so a selection made the
                // moment it closes is still handled.
                await Navigation.PushPopupAsync(oMoreMenuPopup);
            }

            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }

        }
    }
}
