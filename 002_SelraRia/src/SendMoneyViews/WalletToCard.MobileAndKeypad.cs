/*
 * Handles the wallet-to-card send screen: a keypad builds an amount, popups confirm it, and an
 * HTTP call submits the transfer. Keypad handlers keep strAmount, a digit string read as cents, in
 * step with dblAmount, and isSwitchOne chooses which of the two amount labels shows it. Every
 * change to the amount is followed by PageCalculate. Continue leads to processPayment, which fills
 * oTransactionSummary and opens a SummaryPopup. The bank and PayPal handlers chain their own
 * popups and reopen the summary popup they are given. goSendMoneyMobile posts the summary values
 * with device and session fields, and shows the outcome in success or error popups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using Newtonsoft.Json;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Extensions;
using SelraRia.SettingViews;
using SelraRia.Views;
using SelraRia.DataModel;
using ZXing.Net.Mobile.Forms;
using SelraRia.Resx;

namespace SelraRia.SendMoneyViews
{
    public partial class WalletToCard : ContentPage
    {
        /// <summary>
        /// Shows the loader popup first, and every exit path removes it again. The result is shown
        /// only in popups, and nothing is returned to the caller.
        /// </summary>
        async void goSendMoneyMobile()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                // Requests go to the relative path "SendMoney" under ApiUrl plus
                // "AppTransactions/". BaseAddress needs that trailing slash, or the last segment
                // would be replaced instead of extended.
                string BASE_URL = Settings.Default.ApiUrl + "AppTransactions/";
                
                var client = new HttpClient();
                // HttpClient fails a response body larger than this many bytes, and the catch
                // block below reports that failure.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BASE_URL);
                // The amounts and rate are also serialised as JSON and sent in the single
                // RequestData form field, next to the flat form fields. Double.Parse on Fees
                // throws if Fees is not numeric, and the outer catch handles it.
                var object2Serialise = new
                {
                    AmountToSend = Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving),
                    AmountToDeduct = Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending),
                    Fee = Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)),
                    Type = "1",
                    MobilePmtID = oTransactionSummary.BankID,
                    CurrentAccount = Settings.Default.CurrentAccount,
                    ExchangeRate = Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()
                };
                var SerialisedStringData = JsonConvert.SerializeObject(object2Serialise);


                var values = new List<KeyValuePair<string, string>>();
                values.Add(new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()));
                values.Add(new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()));
                values.Add(new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)).ToString()));
                values.Add(new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()));
                values.Add(new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference));
                values.Add(new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName));
                values.Add(new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber));
                values.Add(new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID));
                values.Add(new KeyValuePair<string, string>("RecipientEmail", "N/A"));

                values.Add(new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform));
                values.Add(new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion));
                values.Add(new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion));
                values.Add(new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild));
                values.Add(new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey));
                values.Add(new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey));
                values.Add(new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage));
                values.Add(new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID));
                values.Add(new KeyValuePair<string, string>("RequestData", SerialisedStringData));
                values.Add(new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken));
                values.Add(new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken));

                var content = new FormUrlEncodedContent(values);

                // The server's verdict is read from ResponseStatus in the JSON body; the HTTP
                // status only tells whether a body was read at all.
                var response = await client.PostAsync("SendMoney", content);
                if (response.IsSuccessStatusCode)
                {
                    string contentResponse = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(contentResponse);
                    // Only the exact string "success" counts as success. Any other status,
                    // including a missing one, goes to the error branch with ResponseError as its
                    // message.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        Settings.Default.ShowSuccess(AppResources.imediatenotification);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
                        // show the popup error, that occured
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
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // show the popup error, that occured
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }
            }
            catch(Exception ex)
            {
                // The loader may already have been removed before the exception was thrown, so a
                // second removal is allowed to fail silently.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// For this flow the recipient is the signed-in user: their display name, phone number and
        /// country fill the beneficiary fields. The summary popup signals a confirmation by setting
        /// its BindingContext to the string "Continue" when it closes, and only then is
        /// goSendMoneyCard called.
        /// </summary>
        async void processPayment()
        {
            
            oQuoteCalculation.TransactionType = TransactionTypes.WalletToCard;

            oTransactionSummary.Type = "Wallet To Card";
            
            oTransactionSummary.BeneficiaryName = Settings.Default.UserDetails.DisplayName;
            oTransactionSummary.BeneficiaryNumber = Settings.Default.UserDetails.PhoneNumber;
            
            oTransactionSummary.RecipientCountryID = Settings.Default.UserDetails.Country;
            oTransactionSummary.PaymentReference = "Wallet To Card";

            SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

            oSummaryPopup.Disappearing += async (sender2, e2) =>
            {
                // Calls ToString on the BindingContext, so the summary popup must leave a non-null
                // value there when it closes.
                if (oSummaryPopup.BindingContext.ToString() == "Continue")
                {
                    goSendMoneyCard();
                }
            };

            await Navigation.PushPopupAsync(oSummaryPopup);
        }

        async void MobileHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);

            oBankListPopup.Disappearing += async (sender2, e2) =>
            {
            };

            await Navigation.PushPopupAsync(oBankListPopup);
        }

        /// <summary>
        /// Runs a three-step chain: pick a bank, enter the account, then return to the summary
        /// popup passed in. A null BindingContext on either popup ends the chain without reopening
        /// the summary.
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
                        // The chosen item's Extra1 is stored as the BankID, which
                        // goSendMoneyMobile sends as MobilePmtID. The recipient country is reset
                        // to the summary's own CountryID.
                        ListItems item = (ListItems)oBankListPopup.BindingContext;
                        oTransactionSummary.BankID = item.Extra1;
                        oTransactionSummary.BankName = item.Title;
                        oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;

                        BankAccountPopup oBankAccountPopup = new BankAccountPopup(oTransactionSummary, true);

                        oBankAccountPopup.Disappearing += async (sender3, e3) =>
                        {
                            if (oBankAccountPopup.BindingContext != null)
                            {
                                // Bank transfers set AppShowReference to true before the summary
                                // reopens, while the PayPal path sets it to false.
                                Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };
                        await Navigation.PushPopupAsync(oBankAccountPopup);
                    }
                };
                await Navigation.PushPopupAsync(oBankListPopup);
            }
            catch (Exception oError)
            {
                Settings.Default.ShowError(oError.Message);
            }
        }

        /// <summary>
        /// The PayPal account popup confirms by setting its BindingContext to "Continue", and only
        /// then does the summary popup reopen.
        /// </summary>
        async void PaypalHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                PayPalAccountPopup oPayPalAccountPopup = new PayPalAccountPopup(oTransactionSummary);

                oPayPalAccountPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oPayPalAccountPopup.BindingContext.ToString() == "Continue")
                    {
                        Settings.Default.AppShowReference = false;
                        await Navigation.PushPopupAsync(oSummaryPopup);
                    }
                };

                await Navigation.PushPopupAsync(oPayPalAccountPopup);
            }
            catch (Exception oError)
            {
                Settings.Default.ShowError(oError.Message);
            }
        }

        /// <summary>
        /// A zero amount is ignored, so the payment flow starts only once the keypad has produced a
        /// positive value.
        /// </summary>
        void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            if (dblAmount > 0)
            {
                processPayment();
            }
        }

        void ShowOptions(object sender, EventArgs e)
        {
            PageEntry();
        }

        /// <summary>
        /// Each digit is appended to strAmount and the whole string is read as cents. For example
        /// "12" followed by 5 becomes "125", which is 1.25.
        /// </summary>
        void OnSelectNumber(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;
            
            string strNumber = oButton.Text;

            strAmount = strAmount + strNumber;
            dblAmount = Double.Parse(strAmount) / 100;

            // isSwitchOne picks which amount field the keypad is editing. The other label keeps
            // its text.
            if(isSwitchOne)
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
        /// Highlights the first amount field and makes it the keypad target. Both amounts are reset
        /// to zero, so switching fields always starts the entry again.
        /// </summary>
        void SwitchOne(object sender, EventArgs e)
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

            // Unlike OnSelectNumber, neither switch handler calls PageCalculate after the reset.
            isSwitchOne = true;

            strAmount = "";
            dblAmount = 0.0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Mirror of SwitchOne: highlights the second amount field, makes it the target, and clears
        /// both amounts.
        /// </summary>
        void SwitchTwo(object sender, EventArgs e)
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
            dblAmount = 0.0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// A preset button sets a whole amount directly. strAmount gets "00" added so it stays in
        /// cents: pressing 50 gives "5000" and 50.00. A later digit keeps appending, so pressing 3
        /// next gives "50003", which is 500.03.
        /// </summary>
        void OnSetNumber(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;

            string strNumber = oButton.Text;
            
            strAmount = strNumber+"00";
            // The button text is parsed as the amount as-is, without the /100 used for typed
            // digits, which matches the "00" added to strAmount.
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
        /// Removes the last cent digit: "125" becomes "12", which is 0.12. Once the string is empty
        /// the amount is set to 0 rather than parsed, since Double.Parse would throw on an empty
        /// string.
        /// </summary>
        void OnDelete(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }

            if (String.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0.0;
            }
            else
            {
                dblAmount = Double.Parse(strAmount) / 100;
            }

            // Updates only the field that is currently selected, then recalculates the same way
            // the other keypad handlers do.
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
