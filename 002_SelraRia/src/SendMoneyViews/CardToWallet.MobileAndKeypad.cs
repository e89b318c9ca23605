/*
 * Drives the card-to-wallet send-money screen: keypad handlers build an amount held both as a
 * digit string (in hundredths) and as a double, and show it in whichever of two amount labels is
 * active. A continue handler fills the shared transaction summary with the signed-in user's own
 * details and opens a summary popup. Bank and PayPal handlers chain popups that write the chosen
 * details back into that summary before the summary popup is shown again. goSendMoneyMobile posts
 * the summary and quote figures as a form to the SendMoney endpoint and reports the outcome
 * through popups or the settings helpers.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using SelraRia.Views;
using Newtonsoft.Json;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class CardToWallet : ContentPage
    {

        /// <summary>
        /// Shows the loader popup first, so each exit path below (success, server-reported error,
        /// HTTP failure, exception) removes it before showing its own message.
        /// </summary>
        async void goSendMoneyMobile()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                var baseAddress = Settings.Default.ApiUrl + "AppTransactions/";

                HttpClient httpClient = new HttpClient();
                // A response body above this many bytes makes the read fail with an exception,
                // which ends in the catch block at the bottom.
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(baseAddress);

                // These amounts, the type and the payment ID are serialized to JSON and sent as
                // the RequestData field below, alongside the separate form fields.
                var data = new Dictionary<string, object>
                    {
                 { "AmountToSend",SelraRia.Helpers.Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
                 { "AmountToDeduct",SelraRia.Helpers.Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
                 { "Fee", SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees))},
                 { "Type", "1" },
                 { "MobilePmtID",oTransactionSummary.BankID},
                 { "CurrentAccount",SelraRia.Helpers.Settings.Default.CurrentAccount},
                 { "ExchangeRate", SelraRia.Helpers.Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() },
            };

                // Fees is a string on the summary and goes through double.Parse here and in the
                // dictionary above, so a value that does not parse throws and ends in the catch
                // block.
                var formContent = new FormUrlEncodedContent(new[]
                            {
                 new KeyValuePair<string, string>("AmountToSend", SelraRia.Helpers.Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                 new KeyValuePair<string, string>("AmountToDeduct", SelraRia.Helpers.Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                 new KeyValuePair<string, string>("Fee",  SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                 new KeyValuePair<string, string>("ExchangeRate", SelraRia.Helpers.Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() ),

                 new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference ),
                 new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName ),
                 new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber ),
                 new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID ),
                 new KeyValuePair<string, string>("RecipientEmail", "N/A"),

                 new KeyValuePair<string, string>("DevicePlatform",  SelraRia.Helpers.Settings.Default.DevicePlatform),
                 new KeyValuePair<string, string>("DeviceVersion", SelraRia.Helpers.Settings.Default.DeviceVersion),
                 new KeyValuePair<string, string>("SelraRiaAppVersion", SelraRia.Helpers.Settings.Default.AppVersion),
                 new KeyValuePair<string, string>("SelraRiaAppVersionName", SelraRia.Helpers.Settings.Default.AppBuild),
                 new KeyValuePair<string, string>("DeviceKey", SelraRia.Helpers.Settings.Default.DeviceKey),
                 new KeyValuePair<string, string>("DeviceToken",SelraRia.Helpers.Settings.Default.DeviceKey),
                 new KeyValuePair<string, string>("DeviceLanguage", SelraRia.Helpers.Settings.Default.DeviceLanguage),
                 new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID  ),
                 new KeyValuePair<string, string>("RequestData", JsonConvert.SerializeObject(data) ),
                 new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken ),

                 new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken ),
             });


                // The relative path combines with the base address ending in "AppTransactions/" to
                // give ApiUrl + "AppTransactions/SendMoney".
                var httpResponse = await httpClient.PostAsync("SendMoney", formContent);
                if (httpResponse.IsSuccessStatusCode)
                {
                    var response = await httpResponse.Content.ReadAsStringAsync();
                    // A 2xx status alone is not success: the JSON body's ResponseStatus must also
                    // equal "success"; otherwise its ResponseError text is shown.
                    dynamic JsonDe = JsonConvert.DeserializeObject(response);
                    if (JsonDe.ResponseStatus == "success")
                    {
                     await Navigation.RemovePopupPageAsync(oPageLoader);
                     Settings.Default.ShowSuccess(AppResources.imediatenotification);
                    }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = JsonDe.ResponseError;
                    // Runs on the UI thread, clears any popups still open and then shows the
                    // server's error text; a failure while clearing is ignored so the error popup
                    // still appears.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });

                }

            }
                else
                {
                    // Non-success HTTP status: a generic localized message is shown instead of
                    // server text.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Navigation.PopAllPopupAsync();
                    }
                    catch (Exception) { }
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    // Unlike the server-reported error path above, this path also pops the current
                    // page off the navigation stack.
                    await Navigation.PopAsync();
                });
                }

            }
            catch (Exception x)
            {
                // The loader may already be removed when the exception is thrown, so a failure
                // while removing it is ignored before the message is shown.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception) { }
                Settings.Default.ShowError(x.Message);
            }

        }


        /// <summary>
        /// Card to wallet pays into the user's own wallet, so the recipient ID, name, number and
        /// country all come from the signed-in user's details.
        /// </summary>
        async void processPayment()
        {
            oQuoteCalculation.TransactionType = TransactionTypes.CardToWallet;
            oTransactionSummary.Type = "Card To Wallet";
            oTransactionSummary.RecipientID = SelraRia.Helpers.Settings.Default.UserDetails.Id;
            oTransactionSummary.BeneficiaryName = SelraRia.Helpers.Settings.Default.UserDetails.DisplayName;
            oTransactionSummary.BeneficiaryNumber = SelraRia.Helpers.Settings.Default.UserDetails.PhoneNumber;
            oTransactionSummary.RecipientCountryID = SelraRia.Helpers.Settings.Default.UserDetails.Country;

            oTransactionSummary.PaymentReference = "Card To Wallet";

            SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
            
          
            // The summary popup reports the user's choice through its BindingContext; only the
            // text "Continue" goes on to goPaySelraRiaUser, and any other value closes without
            // paying.
            oSummaryPopup.Disappearing += async (sender2, e2) =>
            {
                if (oSummaryPopup.BindingContext.ToString() == "Continue")
                {
                   goPaySelraRiaUser();
                }
            };
            await Navigation.PushPopupAsync(oSummaryPopup);
        }

       


        /// <summary>
        /// Opens the bank list for the shared summary; its Disappearing handler is empty, so the
        /// choice made there is not read here.
        /// </summary>
        async void MobileHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);

            oBankListPopup.Disappearing += async (sender2, e2) =>
            {
            };
            await Navigation.PushPopupAsync(oBankListPopup);
        }
        /// <summary>
        /// Chains three popups: bank list, then bank account, then the summary popup passed in,
        /// each opened from the previous one's Disappearing handler only when that popup left a
        /// non-null BindingContext.
        /// </summary>
        async void BankHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);

                oBankListPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oBankListPopup.BindingContext != null)
                    {
                        ListItems item = (ListItems)oBankListPopup.BindingContext;

                        // The selected list item's Extra1 becomes BankID, which goSendMoneyMobile
                        // later sends as MobilePmtID.
                        oTransactionSummary.BankID = item.Extra1;
                        oTransactionSummary.BankName = item.Title;
                        // Replaces the user's own country set by processPayment with the summary's
                        // CountryID.
                        oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;

                        BankAccountPopup oBankAccountPopup = new BankAccountPopup(oTransactionSummary, true);

                        oBankAccountPopup.Disappearing += async (sender3, e3) =>
                        {
                            if (oBankAccountPopup.BindingContext != null)
                            {
                                // Bank flow turns on the reference display before the summary is
                                // shown again; the PayPal flow below turns it off.
                                Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup);

                            }
                        };
                        await Navigation.PushPopupAsync(oBankAccountPopup);


                    }
                };

                await Navigation.PushPopupAsync(oBankListPopup);
            }
            catch (Exception x)
            {
                Settings.Default.ShowError(x.Message);
            }
            
        }
        async void PaypalHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                PayPalAccountPopup oPayPalAccountPopup = new PayPalAccountPopup(oTransactionSummary);

                oPayPalAccountPopup.Disappearing += async (sender2, e2) =>
                {
                    // PayPal popup signals its outcome with the text "Continue" in BindingContext,
                    // like the summary popup, rather than with a selected object.
                    if (oPayPalAccountPopup.BindingContext.ToString() == "Continue")
                    {
                        Settings.Default.AppShowReference = false;
                        await Navigation.PushPopupAsync(oSummaryPopup);
                    }
                };
                await Navigation.PushPopupAsync(oPayPalAccountPopup);
            }
            catch (Exception x)
            {
                Settings.Default.ShowError(x.Message);
            }

        }

        void ContinueHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            // A zero amount (nothing entered, or reset by a switch or delete) leaves the tap
            // without effect.
            if (dblAmount > 0)
            {

                processPayment();

            }

        }

        void ShowOptions(System.Object sender, System.EventArgs e)
        {
            PageEntry();
        }

        void OnSelectNumber(System.Object sender, System.EventArgs e)
        {
            string strButtonNumber;
            strButtonNumber = ((Button)sender).Text;

            // Digits build the amount in hundredths: tapping 1, 2, 5 gives strAmount "125" and
            // dblAmount 1.25.
            strAmount = strAmount + strButtonNumber;
            dblAmount = double.Parse(strAmount) / 100;
            // isSwitchOne picks which label shows the amount: lblAmount when true, lblAmountPay
            // when false; PageCalculate is then run on the new value.
            if (isSwitchOne)
            {
                lblAmount.Text = $"{dblAmount.ToString("N2")}";
            }
            else
            {
                lblAmountPay.Text = $"{dblAmount.ToString("N2")}";
            }

            PageCalculate();

        }

        /// <summary>
        /// Marks the lblAmount field as active by giving it the highlight colour and bold text and
        /// dimming the lblAmountPay field, then clears the entered amount. SwitchTwo below does the
        /// reverse for lblAmountPay.
        /// </summary>
        void SwitchOne(System.Object sender, System.EventArgs e)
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

            // Resetting both the string and the double keeps them in step, so the next digit
            // starts a fresh amount in the newly active field.
            strAmount = "";
            dblAmount = 0;


            // Both labels are reset to 0.00 here, but PageCalculate is not called.
            lblAmount.Text = $"{dblAmount.ToString("N2")}";
            lblAmountPay.Text = $"{dblAmount.ToString("N2")}";

        }

        void SwitchTwo(System.Object sender, System.EventArgs e)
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

            lblAmount.Text = $"{dblAmount.ToString("N2")}";
            lblAmountPay.Text = $"{dblAmount.ToString("N2")}";
        }



        void OnSetNumber(System.Object sender, System.EventArgs e)
        {
            string strButtonNumber;
            strButtonNumber = ((Button)sender).Text;

            // Preset buttons set a whole amount: "50" gives dblAmount 50 and strAmount "5000",
            // kept in hundredths so a following digit key appends correctly (tapping 5 then gives
            // "50005", or 500.05).
            strAmount = $"{strButtonNumber}{"00"}";
            dblAmount = double.Parse(strButtonNumber);

            if (isSwitchOne)
            {
                lblAmount.Text = $"{dblAmount.ToString("N2")}";
            }
            else
            {
                lblAmountPay.Text = $"{dblAmount.ToString("N2")}";
            }

            PageCalculate();



        }

        void OnDelete(System.Object sender, System.EventArgs e)
        {


            // Drops the last hundredths digit: "125" becomes "12", or 0.12; when the string is
            // already empty, nothing is removed.
            if (!String.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove(strAmount.Length - 1);

            }

            // Once no digits are left, the amount is set to 0 instead of parsing an empty string.
            if (String.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0;
            }
            else
            {
                dblAmount = double.Parse(strAmount) / 100;

            }

            if (isSwitchOne)
            {
                lblAmount.Text = $"{dblAmount.ToString("N2")}";
            }
            else
            {
                lblAmountPay.Text = $"{dblAmount.ToString("N2")}";
            }

            PageCalculate();
        }


    }
}
