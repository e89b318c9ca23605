/*
 * Keypad amount entry and the start of a payment request for RequestPage. Digit keys build a
 * string of cents in strAmount, turn it into dblAmount, show it on whichever of the two amount
 * labels isSwitchOne selects, and call PageCalculate. Continue runs processPayment once the amount
 * is positive. That method either opens a summary popup directly, or fetches the user's accounts
 * and chains a friend picker into the summary popup. Both request paths reach goRequestPayment
 * only when the summary popup's BindingContext reads "Continue". The methods share strAmount,
 * dblAmount, isSwitchOne, oTransactionSummary and oPageLoader.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Newtonsoft.Json;
using Plugin.SecureStorage;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Extensions;

using SelraRia.Helpers;
using SelraRia.Views;
using SelraRia.Resx;

namespace SelraRia.RequestViews
{
    public partial class RequestPage : ContentPage
    {
        /// <summary>
        /// Shows the loader and posts the device and token fields to GetAccounts. On "success" it
        /// stores the friends, shows a friend picker and then the summary popup. A non-success
        /// status or a failed HTTP status removes the loader and shows an error popup.
        /// </summary>
        private async void setupSelraRiaUser()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                // The trailing slash matters: with it, the relative "GetAccounts" resolves to
                // ApiUrl + "User/GetAccounts". Without it, Uri resolution would replace the "User"
                // segment.
                string strRequestURI = Settings.Default.ApiUrl + "User/";

                HttpClient oHttpClient = new HttpClient();
                // The limit is 256000 bytes. A larger response body makes the request throw, and
                // the outer catch handles it.
                oHttpClient.MaxResponseContentBufferSize = 256000;
                oHttpClient.BaseAddress = new Uri(strRequestURI);

                String RequestData = "";

                // DeviceToken is sent with the DeviceKey value, and SessionToken with the
                // UserToken value, so each pair carries the same string twice. RequestData is sent
                // empty.
                FormUrlEncodedContent content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", RequestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });

                var ResponseData = await oHttpClient.PostAsync("GetAccounts", content);

                // A non-2xx status goes to the else branch further down. That branch also pops the
                // current page, which the "not success" branch does not.
                if (ResponseData.IsSuccessStatusCode)
                {
                    var strJsonResponse = await ResponseData.Content.ReadAsStringAsync();

                    //Now deserialize string data to objects
                    dynamic mLoginResponse = JsonConvert.DeserializeObject(strJsonResponse);

                    if (mLoginResponse.ResponseStatus == "success")
                    {
                        // The Friends value is stored in settings before the friend picker is
                        // created.
                        Settings.Default.UserFriends = mLoginResponse.Friends;

                        // The summary popup is built first so the picker's Disappearing handler
                        // can fill oTransactionSummary and then push it. Only a "Continue" result
                        // from the summary starts the SelraRia request.
                        SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                        oSummaryPopup.Disappearing += async (sender2, e2) =>
                        {
                            string strResult = oSummaryPopup.BindingContext.ToString();
                            if (strResult == "Continue")
                            {
                                goRequestPayment("SelraRia");
                            }
                        };

                        // The loader is removed before the picker is pushed, so the picker is not
                        // left under it.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        SelraRiaFriendsPopup oSelraRiaFriendsPopup = new SelraRiaFriendsPopup(oTransactionSummary);
                        oSelraRiaFriendsPopup.Disappearing += async (sender2, e2) =>
                        {
                            // The picker leaves the chosen row in its BindingContext. Null means
                            // it closed without a choice, and then no summary is shown.
                            SelraRia.Views.ListItems oListItems = (SelraRia.Views.ListItems) oSelraRiaFriendsPopup.BindingContext;
                            if (oListItems != null)
                            {
                                // Row fields map as follows: Extra1 to recipient ID, Title to
                                // name, Description to number, Extra4 to country ID and Extra5 to
                                // email. TypeDetails joins name and number, e.g. "Ann : 0712".
                                oTransactionSummary.RecipientID = oListItems.Extra1;
                                oTransactionSummary.BeneficiaryName = oListItems.Title;
                                oTransactionSummary.BeneficiaryNumber = oListItems.Description;
                                oTransactionSummary.RecipientCountryID = oListItems.Extra4;
                                oTransactionSummary.RecipientEmail = oListItems.Extra5;
                                // "N/A" until the summary's reference entry replaces it.
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = oListItems.Title + " : " + oListItems.Description;

                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                // Turns the reference display on for this path. The non-SelraRia
                                // path in processPayment turns it off.
                                Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };

                        await Navigation.PushPopupAsync(oSelraRiaFriendsPopup);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                        // The error popup is shown on the main thread. Any exception from
                        // PopAllPopupAsync is ignored so that the error popup still appears.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception ex)
                            {
                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception ex)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // After the error popup, the current page is popped off the navigation
                        // stack as well.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed request or missing fields in the response,
                // removes the loader if it is still shown, then shows its message.
                try
                {
                    // Removal is wrapped because the loader may already be gone when the exception
                    // is thrown, and a second failure must not stop the message.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {
                }
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Chooses the request path from sType. Errors thrown synchronously here are shown through
        /// ShowError.
        /// </summary>
        private async void processPayment()
        {
            try
            {
                switch (sType)
                {
                    case "SelraRiatoNonSelraRiaCrossBorderTransfer":
                    case "SelraRiatoNonSelraRiaTransfer":
                        // For a non-SelraRia recipient, fixed values fill the beneficiary fields.
                        // The reference becomes the user's display name, with reference display
                        // turned off.
                        oTransactionSummary.Type = "SocialPay";
                        oTransactionSummary.BeneficiaryName = "SocialPay";
                        oTransactionSummary.BeneficiaryNumber = "0000000000";
                        oTransactionSummary.RecipientEmail = "youremail@mail.com";
                        oTransactionSummary.PaymentReference = Settings.Default.UserProfile.UserDetails.DisplayName;
                        Settings.Default.AppShowReference = false;

                        // "Continue" from this summary starts the NonSelraRia request. Any other
                        // result does nothing.
                        var oSummaryPopupNonSelraRia = new SummaryPopup(oTransactionSummary);
                        oSummaryPopupNonSelraRia.Disappearing += async (sender3, e3) =>
                        {
                            string strResult = oSummaryPopupNonSelraRia.BindingContext.ToString();
                            if (strResult == "Continue")
                            {
                                goRequestPayment("NonSelraRia");
                            }
                        };

                        oSummaryPopupNonSelraRia.mTransactionSummary = oTransactionSummary;
                        await Navigation.PushPopupAsync(oSummaryPopupNonSelraRia);

                        break;
                    case "SelraRiatoSelraRiaTransfer":
                    case "SelraRiatoSelraRiaTransferCrossBorder":
                        oTransactionSummary.Type = "From User";
                        // setupSelraRiaUser is async void and is not awaited, so its errors are
                        // caught and shown inside that method, not by the catch below.
                        setupSelraRiaUser();
                        break;
                    // Any other sType only sets the quote's transaction type and opens no popup.
                    default:
                        oQuoteCalculation.TransactionType = SelraRia.Helpers.TransactionTypes.SelraRiatoSelraRiaTransfer;
                        break;
                }

            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Opens a BankListPopup over the transaction summary. Closing it has no effect, and the
        /// passed summary popup is not reopened.
        /// </summary>
        private async void MobileHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            var oMobileProviderListPopup = new SettingViews.BankListPopup(oTransactionSummary);
            oMobileProviderListPopup.Disappearing += async (sender2, e2) =>
            {
            };
            await Navigation.PushPopupAsync(oMobileProviderListPopup);
        }

        /// <summary>
        /// Runs a chain of popups: bank list, then bank account, then the given summary popup. A
        /// dismissal at either step ends the chain.
        /// </summary>
        private async void BankHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                var oBankListPopup = new SettingViews.BankListPopup(oTransactionSummary);
                oBankListPopup.Disappearing += async (sender2, e2) =>
                {
                    // A null BindingContext means no bank was picked. Extra1 becomes BankID and
                    // Title becomes BankName.
                    SelraRia.Views.ListItems oResult = (SelraRia.Views.ListItems)oBankListPopup.BindingContext;
                    if (oResult != null)
                    {
                        oTransactionSummary.BankID = oResult.Extra1;
                        oTransactionSummary.BankName = oResult.Title;

                        var oBankAccountPopup = new SettingViews.BankAccountPopup(oTransactionSummary, true);
                        oBankAccountPopup.Disappearing += async (sender3, e3) =>
                        {
                            // The summary is reopened only when the account popup leaves a
                            // non-null BindingContext.
                            if (oBankAccountPopup.BindingContext != null)
                            {
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };

                        await Navigation.PushPopupAsync(oBankAccountPopup);
                    }
                };

                await Navigation.PushPopupAsync(oBankListPopup);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Opens the PayPal account popup and reopens the given summary popup only when it returns
        /// "Continue".
        /// </summary>
        private async void PaypalHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            var oPayPalAccountPopup = new SendMoneyViews.PayPalAccountPopup(oTransactionSummary);
            oPayPalAccountPopup.Disappearing += async (sender2, e2) =>
            {
                string oResult = oPayPalAccountPopup.BindingContext.ToString();
                if (oResult == "Continue")
                {
                    await Navigation.PushPopupAsync(oSummaryPopup);
                }
            };

            await Navigation.PushPopupAsync(oPayPalAccountPopup);
        }

        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // A zero amount ignores the tap, so no popup opens until at least one non-zero digit
            // has been entered.
            if (dblAmount > 0)
            {
                processPayment();
            }
        }

        private void ShowOptions(object sender, EventArgs e)
        {
            PageEntry();
        }

        /// <summary>
        /// Appends a digit to the cents string and rescales it. Keys "1", "2", "5" give strAmount
        /// "125" and dblAmount 1.25, shown as "1.25" with N2 under the current culture's
        /// separators.
        /// </summary>
        private void OnSelectNumber(object sender, EventArgs e)
        {
            var btn = ((Button)sender);
            string strNumber = btn.Text;

            strAmount += strNumber;

            // The string holds only digit characters from the key labels, so Double.Parse reads it
            // as a whole number of cents.
            dblAmount = Double.Parse(strAmount) / 100;

            // Only the active amount label changes. The other keeps its last shown value.
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }
            // PageCalculate runs after every change so that dependent values follow the new
            // amount.
            PageCalculate();
        }

        /// <summary>
        /// Makes the first amount the active entry by giving it the highlight colour and bold text.
        /// It also clears the typed amount, so both labels restart at 0.00.
        /// </summary>
        private void SwitchOne(object sender, EventArgs e)
        {
            btnAmountPay.TextColor = Color.FromHex("#272E58");
            boxAmountPay.BackgroundColor = Color.FromHex("#272E58");
            lblAmountPay.TextColor = Color.FromHex("#272E58");
            lblAmountPay.FontAttributes = FontAttributes.None;
            btnAmountPay.FontAttributes = FontAttributes.None;

            btnAmount.TextColor = Color.FromHex("#911A1E");
            boxAmount.BackgroundColor = Color.FromHex("#911A1E");
            lblAmount.TextColor = Color.FromHex("#911A1E");
            lblAmount.FontAttributes = FontAttributes.Bold;
            btnAmount.FontAttributes = FontAttributes.Bold;

            isSwitchOne = true;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Mirror of SwitchOne for the second amount. It also resets strAmount and dblAmount, so
        /// switching never carries a partly typed amount across.
        /// </summary>
        private void SwitchTwo(object sender, EventArgs e)
        {
            btnAmount.TextColor = Color.FromHex("#272E58");
            boxAmount.BackgroundColor = Color.FromHex("#272E58");
            lblAmount.TextColor = Color.FromHex("#272E58");
            lblAmount.FontAttributes = FontAttributes.None;
            btnAmount.FontAttributes = FontAttributes.None;

            btnAmountPay.TextColor = Color.FromHex("#911A1E");
            boxAmountPay.BackgroundColor = Color.FromHex("#911A1E");
            lblAmountPay.TextColor = Color.FromHex("#911A1E");
            lblAmountPay.FontAttributes = FontAttributes.Bold;
            btnAmountPay.FontAttributes = FontAttributes.Bold;

            isSwitchOne = false;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Sets a whole-unit amount from a preset key. "50" gives dblAmount 50 and strAmount
        /// "5000", keeping the cents string consistent. A following key "1" then makes "50001",
        /// which is 500.01.
        /// </summary>
        private void OnSetNumber(object sender, EventArgs e)
        {
            var btn = ((Button)sender);
            string strNumber = btn.Text;


            strAmount = strNumber + "00";

            dblAmount = Double.Parse(strNumber);

            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }

            PageCalculate();
        }

        /// <summary>
        /// Drops the last cents digit: "5000" becomes "500", which is 5.00.
        /// </summary>
        private void OnDelete(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }

            // An empty string is set to zero rather than parsed, since Double.Parse("") throws.
            // Deleting past the first digit therefore shows 0.00.
            if (String.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0;
            }
            else
            {
                dblAmount = Double.Parse(strAmount) / 100;
            }


            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }


            PageCalculate();
        }
    }
}
