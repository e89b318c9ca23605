/*
 * Fetches the signed-in user's profile from the API and fills the landing page with it.
 * ProcessProfile shows a loading popup and posts device and token fields as a form to the
 * GetProfile endpoint. On a "success" reply it stores parts of the profile in Settings.Default and
 * secure storage. It then writes the balance, currency, referral code, card client ID,
 * notification badge and transaction rows into the carousel and list views. Next it closes the
 * popups and opens a modal for the first gateway payment request. Any failure closes the popups
 * and shows an error popup or Settings.Default.ShowError.
 */
#pragma warning disable CS0114 // Member hides inherited member; missing override keyword
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

namespace SelraRia.Views {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using PayPal.Forms;
    using Plugin.Fingerprint;
    using Plugin.Fingerprint.Abstractions;

    using SelraRia.Resx;
    using System.IO.Compression;
    using Rg.Plugins.Popup.Extensions;
    using System.Net.Http.Headers;
    using System.Net.Http;
	using SelraRia.Helpers;
    using Newtonsoft.Json;
    using Com.OneSignal;
    using Plugin.SecureStorage;

	public partial class LandingPage : ContentPage {

        bool isBusy;
        /// <summary>
        /// Set after the first successful tag send, so later profile loads on the same page
        /// instance do not resend the OneSignal userId tag.
        /// </summary>
        bool isOneSignal;
        SelraRia.SettingViews.CountryPopup oCountryPopup;
        Button btCancelTransaction = new Button();

        /// <summary>
        /// Declared async void, so callers cannot await it or catch its errors. The outer try/catch
        /// is the only thing that handles a failure, and it reports it to the user.
        /// </summary>
        async void ProcessProfile()
        {
            try
            {

                // If the loader popup cannot be pushed, the error is swallowed and the request
                // still runs without a loader.
                try
                {
                    oPageLoader = new PageLoader();
                    await Navigation.PushPopupAsync(oPageLoader);

                }
                catch (Exception ex)
                {
                }


                // The trailing slash matters. It makes the relative "GetProfile" resolve to
                // .../User/GetProfile instead of replacing the "User" segment.
                var url = Settings.Default.ApiUrl + "User/";

                var httpStartClient = new HttpClient();
                // A response body larger than 256000 bytes makes PostAsync throw, and the outer
                // catch then reports it.
                httpStartClient.MaxResponseContentBufferSize = 256000;
                httpStartClient.BaseAddress = new Uri(url);

                var sUserToken = Plugin.SecureStorage.CrossSecureStorage.Current.GetValue("UserToken", null);

                // Falls back to "en" so the form never sends a null language.
                if (Settings.Default.DeviceLanguage == null)
                    Settings.Default.DeviceLanguage = "en";

                // The fields are sent url-encoded in the POST body. DeviceToken repeats DeviceKey
                // and SessionToken repeats UserToken.
                var formContentStart = new FormUrlEncodedContent(new[]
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

                var responseStart = await httpStartClient.PostAsync("GetProfile", formContentStart);
           

                // A non-success HTTP status gets the generic localized error. A successful status
                // whose ResponseStatus is not "success" shows the server's own ResponseError
                // instead.
                if (responseStart.IsSuccessStatusCode)

                {

                    dynamic dynJson = JsonConvert.DeserializeObject(await responseStart.Content.ReadAsStringAsync());
                    // The comparison on a dynamic value is itself dynamic, hence the bool cast. A
                    // missing ResponseStatus compares as null and takes the error branch.
                    if ((bool)(dynJson.ResponseStatus == "success"))
                    {


                        // The whole parsed object is kept, and selected sections are also stored
                        // separately below for other pages to read.
                        Settings.Default.UserProfile = dynJson;
                        String FirstName = (String)(dynJson.UserDetails.FirstName);
                        lblWalet.Text = AppResources.Hello + " " + FirstName;

                        if (!isOneSignal)
                        {
                            // The phone number serves as the OneSignal userId tag. The old tag is
                            // deleted first so only the current value remains.
                            String OnesignalID = (String)(dynJson.UserDetails.PhoneNumber);
                            OneSignal.Current.DeleteTag("userId");
                            OneSignal.Current.SendTag("userId", OnesignalID);
                            isOneSignal = true;


                        }


                        var AccountDetails = dynJson.AccountDetails;
                        Settings.Default.AccountDetails = dynJson.AccountDetails;

                        var UserDetails = dynJson.UserDetails;
                        Settings.Default.UserDetails = dynJson.UserDetails;
                        var UserCountryDetails = dynJson.UserCountryDetails;
                        Settings.Default.UserCountryDetails = dynJson.UserCountryDetails;
                        var UserCurrencyDetails = dynJson.UserCurrencyDetails;

                        Settings.Default.UserCurrencyDetails = dynJson.UserCurrencyDetails;


                        var UserTransactions = dynJson.UserTransactions;
                        var UserNotifications = dynJson.UserNotifications;
                        Settings.Default.UserNotifications = dynJson.UserNotifications;

                        // The badge is only touched when the reply contains a notifications array.
                        if (UserNotifications != null)
                        {
                            int count = UserNotifications.Count;

                            // With zero notifications the badge text is still set to "0" but
                            // hidden.
                            if (count > 0)
                            {
                                btnNotifications.Text = count.ToString();
                                btnNotifications.IsVisible = true;

                            }
                            else
                            {
                                btnNotifications.Text = count.ToString();
                                btnNotifications.IsVisible = false;
                            }
                        }

                        var avatarimagesource = (string)dynJson.UserDetails.ProfilePicture;

                        // A blank or whitespace picture is stored as "", so any value saved
                        // earlier is overwritten rather than left in place.
                        if (string.IsNullOrWhiteSpace(avatarimagesource))
                        {
                            CrossSecureStorage.Current.SetValue("ProfilePicture", "");

                        }
                        else
                        {

                        CrossSecureStorage.Current.SetValue("ProfilePicture", avatarimagesource);

                        }

                        var QRcode = (string)dynJson.UserDetails.QRCode;
                        if (string.IsNullOrWhiteSpace(QRcode))
                        {
                            CrossSecureStorage.Current.SetValue("QRCode", "");

                        }
                        else
                        {
                            CrossSecureStorage.Current.SetValue("QRCode", QRcode);

                        }

                        // The carousel ItemsSource must be a StackLayout array whose children
                        // follow a fixed order. If the layout changes, these casts and indexes
                        // throw into the outer catch.
                        var List1 = (StackLayout[])carousel.ItemsSource;

                        //Wallet Balance
                        var Grid1 = (Grid)((Frame)List1[0].Children[0]).Content;

                        var balanceLayout = (StackLayout)Grid1.Children[1];

                        var balanceAmount = (Label)balanceLayout.Children[1];
                        // "N2" gives two decimals with group separators; in an English culture
                        // 1234.5 becomes "1,234.50".
                        string WalletAmount = AccountDetails.Balance.ToString("N2");
                        balanceAmount.Text = WalletAmount;
                        var currencyButton = (Button)balanceLayout.Children[0];

                        currencyButton.Text = UserCurrencyDetails.Currency;


                        var referralCode = (Label)((StackLayout)Grid1.Children[2]).Children[1];

                        referralCode.Text = UserDetails.ReferralCode;



                        var Grid2 = (Grid)((Frame)List1[1].Children[0]).Content;
                        //Main Wallet
                        var cardBalanceAmount = (Label)((StackLayout)Grid2.Children[1]).Children[1];
                        string MainWalletAmount = AccountDetails.SelraRiaCardBalance.ToString("N2");
                        cardBalanceAmount.Text = MainWalletAmount;

                        var clientIdLayout = (StackLayout)Grid2.Children[2];
                        // Reads the value just stored in Settings.Default.UserDetails, so the
                        // cleaned ID is written back there for later readers.
                        if (Settings.Default.UserDetails.SelraRiaCardClientID != null)
                        {
                            var TMPString = (string)Settings.Default.UserDetails.SelraRiaCardClientID;
                            // For example, "Removed" becomes "" and the tap-to-link prompt is
                            // shown, while "AB123" is kept and shown under "Client ID.".
                            TMPString = TMPString.Replace("Removed", "");
                            Settings.Default.UserDetails.SelraRiaCardClientID = TMPString;
                            if (!string.IsNullOrEmpty(TMPString))

                            {
                                ((Label)clientIdLayout.Children[0]).Text = "Client ID.";
                                ((Label)clientIdLayout.Children[1]).Text = TMPString;

                            }
                            else
                            {
                                ((Label)clientIdLayout.Children[0]).Text = "";
                                ((Label)clientIdLayout.Children[1]).Text = AppResources.TaptoLinkorOrderCard;
                            }

                        }
                        else
                        {
                            // A missing client ID is normalized to "", so later code sees an empty
                            // string rather than null.
                            Settings.Default.UserDetails.SelraRiaCardClientID = "";
                            ((Label)clientIdLayout.Children[0]).Text = "";
                            ((Label)clientIdLayout.Children[1]).Text = AppResources.TaptoLinkorOrderCard;

                        }


                        List<String> list_Merchants = new List<string>();
                        // Collects one row per transaction and becomes the WalletList source once
                        // the loop ends.
                        var item = new ListItemsList();
                        List<ListItemsList> itemlist = new List<ListItemsList>();
                        foreach (var transaction in UserTransactions)
                        {
                            var Extra1 = "ion-ios-add-circle";
                            var Extra2 = "#272E58";
                            string paymentType = transaction.Amount;
                            var counttext = "-";

                            // Any minus sign marks a debit. "-25.00" gets the remove icon and a
                            // red colour, while a positive amount keeps the add icon and dark
                            // blue.
                            if (paymentType.Contains(counttext))
                            {
                                Extra1 = "ion-ios-remove-circle";
                                Extra2 = "#911A1E";
                            }
                            // An amount of exactly "0" is shown blank. "0.00" does not match and
                            // is still shown.
                            if (paymentType == "0")
                            {
                                paymentType = "";
                            }

                            item.Add(new ListItems
                            {
                                Extra1 = Extra1,
                                Extra2 = Extra2,
                                Extra3 = paymentType,
                                Title = transaction.CreatedAt,
                                Description = transaction.Transaction

                            });

                        }


                        WalletList.ItemsSource = item;




                        try
                        {
                            // The loader is closed before any modal opens, so the modal does not
                            // appear beneath the popup. Errors from closing are ignored.
                            await this.Navigation.PopAllPopupAsync(true);

                        }
                        catch (Exception ex)
                        {
                        }
                        bool NotificationCheck = false;
                        // Only the first notification whose PaymentRequestType is
                        // "SelraRiaGateway" opens a modal. Later matches are skipped because
                        // NotificationCheck is already true.
                        foreach (var list in UserNotifications)
                        {

                            if ((string)list.OtherDetails.PaymentRequestType == "SelraRiaGateway" && NotificationCheck == false)
                            {

                                NotificationCheck = true;
                                // Raised before the modal is pushed, so other code checking
                                // NotificationBusy sees that a notification is already on screen.
                                Settings.Default.NotificationBusy = true;

                                var MerchantModal = new NotificationModalPage(list);


                                MerchantModal.Disappearing += async (sender2, e2) =>
                                {
                                    // The notifications are reloaded whenever the modal
                                    // disappears, whether it was closed or only covered.
                                    GetNotifications();
                                    // A modal closed with back clears the flag, so later push
                                    // opens are shown; one still on the stack was only hidden.
                                    if (!Navigation.ModalStack.Contains(MerchantModal))
                                    {
                                        Settings.Default.NotificationBusy = false;
                                    }
                                };
                                // The loop continues after the push. Because NotificationCheck is
                                // now true, no further modal is opened.
                                await Navigation.PushModalAsync(MerchantModal);





                            }

                        }





                    }
                    else
                    {

                        var ErrorMessage = (string)dynJson.ResponseError;

                        // The error popup is shown on the main thread after any open popups are
                        // cleared.
                        Device.BeginInvokeOnMainThread(async () =>
                        {

                            try
                            {
                                await this.Navigation.PopAllPopupAsync(true);

                            }
                            catch (Exception ex)
                            {
                            }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });



                    }


                }
                else
                {


                    // The localized generic message is used because the failed HTTP response is
                    // not parsed.
                    var ErrorMessage = (string)AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {

                        try
                        {
                            await this.Navigation.PopAllPopupAsync(true);

                        }
                        catch (Exception ex)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                    });



                }

            }
            catch (Exception ex)
            {
                // Network errors, JSON that lacks an expected field, and layout cast failures all
                // end here. Popups are cleared before the message so it stays visible.
                try
                {
                    await this.Navigation.PopAllPopupAsync(true);
                }
                catch (Exception)
                {
                }
                Settings.Default.ShowError(ex.Message);

            }

        }

    }
}
