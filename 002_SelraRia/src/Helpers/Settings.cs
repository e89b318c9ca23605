/*
 * Holds app-wide session state and cached server data on the shared Settings.Default instance. It
 * also offers helpers used across pages: error and success popups, an amount-to-cents conversion
 * and the form body that API calls post. Many cached lists are typed dynamic or object, so their
 * shape is whatever the code that fills them stores. Each popup helper moves to the main thread
 * with Device.BeginInvokeOnMainThread, then pushes its popup through Rg.Plugins.Popup onto the
 * main page's navigation. The helpers differ only in which popup they show and what happens when
 * it disappears.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using SelraRia.Views;
using SelraRia.Helpers;
using SelraRia.DataModel;

namespace SelraRia.Helpers
{
    public class Settings
    {
        /// <summary>
        /// The shared instance that pages read and write. The constructor is public, so other
        /// instances can exist, but they do not share this instance's values.
        /// </summary>
        public static readonly Settings Default = new Settings();

        public System.DateTime AppTime { get; set; }
        public System.Boolean AppLogin { get; set; }
        public System.Boolean AppSleeping { get; set; }
        public System.Boolean AppBusy { get; set; }
        public System.Boolean NotificationBusy { get; set; }

        public System.Boolean AppShowReference { get; set; }


        public System.String DevicePlatform { get; set; }
        public System.String DeviceVersion { get; set; }
        public System.String AppVersion { get; set; }
        public System.String AppBuild { get; set; }
        /// <summary>
        /// Envelope sends this value under both DeviceKey and DeviceToken.
        /// </summary>
        public System.String DeviceKey { get; set; }
        public System.String DeviceLanguage { get; set; }
        public System.String DeviceID { get; set; }
        /// <summary>
        /// Envelope sends this value under both UserToken and SessionToken.
        /// </summary>
        public System.String UserToken { get; set; }
        public System.String UserEmail { get; set; }
        public object FeesData { get; set; }
        public string ExchangeRateData { get; set; }
        public dynamic UserProfile { get; set; }
        public dynamic UserBankAccounts { get; set; }


        public dynamic SendMoneyBeneficiaries { get; set; }
        public dynamic MoneyTransferTransactionHistory { get; set; }
        public object UserMobilePmts { get; set; }
        public dynamic UserCreditCards { get; set; }
        public dynamic SendMoneyPayers { get; set; }
        /// <summary>
        /// Created along with the instance, so it is not null until some code replaces it.
        /// </summary>
        public SendMoneyData sendMoneyData { get; set; } = new SendMoneyData();

        public object UserMobileMoney { get; set; }

        public dynamic FilteredCompanies { get; set; }

        public object UserPayPalAccounts { get; set; }

        public dynamic UserSelraRiaCards { get; set; }

        public dynamic BankList { get; set; }
        public dynamic NetworkList { get; set; }

        public dynamic ProductList { get; set; }

        public dynamic VoucherProductList { get; set; }

        public dynamic UserProductList { get; set; }

        public dynamic SelraRiaProductList { get; set; }

        public object MobilePmts { get; set; }
        public object MobileMons { get; set; }
        public object Retailers { get; set; }
        public dynamic Countries { get; set; }
        public dynamic AccountDetails { get; set; }
        public dynamic UserDetails { get; set; }

        public object UserCountryDetails { get; set; }
        public dynamic UserCurrencyDetails { get; set; }

        public object UserTransactions { get; set; }
        public dynamic UserFriends { get; set; }
        public dynamic UserNotifications { get; set; }

        public System.String InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public System.Int32 InvoiceID { get; set; }

        public System.String CurrentAccount { get; set; }
        public System.String BaseCurrencyCode { get; set; }
        public System.Int32 PayFlow { get; set; }

        public System.String ApiUrl { get; set; } = "https://webapi.payments.example/";

        /// <summary>
        /// Shows an error popup. When it disappears, every popup on the stack is closed. Any
        /// exception from that close is caught and dropped, so a failed close has no visible
        /// effect.
        /// </summary>
        public void ShowError(string Message)
        {
            var ErrorMessage = Message;

            Device.BeginInvokeOnMainThread(async () =>
            {
                var popup = new ErrorMessagePopup(ErrorMessage);
                popup.Disappearing += async (sender, e) =>
                {
                    try
                    {
                        await Rg.Plugins.Popup.Extensions.NavigationExtension.PopAllPopupAsync(Application.Current.MainPage.Navigation, true);
                    }
                    catch (Exception ex) { }
                };

                await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(Application.Current.MainPage.Navigation, popup, true);
            });
        }


        /// <summary>
        /// Its Disappearing handler does nothing, so any other popups stay open after this one
        /// closes.
        /// </summary>
        public void ShowError2(string Message)
        {
            var ErrorMessage = Message;

            Device.BeginInvokeOnMainThread(async () =>
            {
                var popup = new ErrorMessagePopup(ErrorMessage);
                popup.Disappearing += async (sender, e) =>
                {

                };

                await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(Application.Current.MainPage.Navigation, popup, true);
            });
        }

        /// <summary>
        /// Behaves like ShowSuccess, except that it leaves the current page in place after the
        /// popups close.
        /// </summary>
        public void ShowSuccess2(string Message)
        {
            var ErrorMessage = Message;

            Device.BeginInvokeOnMainThread(async () =>
            {
                var popup = new SuccessMessagePopup(ErrorMessage);
                popup.Disappearing += async (sender, e) =>
                {
                    try
                    {

                        await Rg.Plugins.Popup.Extensions.NavigationExtension.PopAllPopupAsync(Application.Current.MainPage.Navigation, true);

                    }
                    catch (Exception ex) { }
                };

                await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(Application.Current.MainPage.Navigation, popup, true);
            });
        }

        public void ShowSuccess(string Message)
        {
            var ErrorMessage = Message;

            Device.BeginInvokeOnMainThread(async () =>
            {
                var popup = new SuccessMessagePopup(ErrorMessage);
                popup.Disappearing += async (sender, e) =>
                {
                    try
                    {

                        await Rg.Plugins.Popup.Extensions.NavigationExtension.PopAllPopupAsync(Application.Current.MainPage.Navigation, true);

                        // Runs after the popups are cleared, so it removes the page underneath
                        // them and returns to the previous page.
                        await Application.Current.MainPage.Navigation.PopAsync();
                    }
                    catch (Exception ex) { }
                };

                await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(Application.Current.MainPage.Navigation, popup, true);
            });
        }


        public int cleanNumber(double amount)
        {
            // Rounds to two decimals through the current culture's number format, parses the
            // result back with the same culture, and returns whole cents. For example, 1234.5
            // becomes "1,234.50", then 1234.5, then 123450.
            return (int)Math.Round(double.Parse(amount.ToString("N2")) * 100);
        }

        /// <summary>
        /// The form every API call posts: the device and session fields, with the call's own
        /// data as one JSON string in RequestData.
        /// </summary>
        public FormUrlEncodedContent Envelope(string RequestData)
        {
            // Every field is a string pair. The call's own data travels only in RequestData; the
            // rest comes from this instance's device and session properties at the time of the
            // call.
            return new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("DevicePlatform", DevicePlatform),
                new KeyValuePair<string, string>("DeviceVersion", DeviceVersion),
                new KeyValuePair<string, string>("SelraRiaAppVersion", AppVersion),
                new KeyValuePair<string, string>("SelraRiaAppVersionName", AppBuild),
                new KeyValuePair<string, string>("DeviceKey", DeviceKey),
                new KeyValuePair<string, string>("DeviceToken", DeviceKey),
                new KeyValuePair<string, string>("DeviceLanguage", DeviceLanguage),
                new KeyValuePair<string, string>("DeviceID", DeviceID),
                new KeyValuePair<string, string>("RequestData", RequestData),
                new KeyValuePair<string, string>("UserToken", UserToken),
                new KeyValuePair<string, string>("SessionToken", UserToken)
            });
        }

    }
}
