/*
 * Drives the top-up page's amount keypad and the payment flow that follows it. The keypad handlers
 * build the amount as a string of cents digits in strAmount, derive dblAmount from it, and show
 * the result in whichever of two labels isSwitchOne selects. Continue starts getAccounts, which
 * stores the user's saved accounts in Settings and builds one SummaryPopup. Depending on sType,
 * the card-list, CVV, card-entry or mobile-money steps may run before the summary appears. Every
 * step writes into the shared oTransactionSummary. When the summary closes with "Continue", the
 * payment routine for sType runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Extensions;

using SelraRia.Helpers;
using SelraRia.DataModel;
using SelraRia.Views;
using Newtonsoft.Json;

namespace SelraRia.TopupViews
{
    public partial class TopUpPage : ContentPage
    {
        /// <summary>
        /// Declared async void, so callers cannot await it; every failure is handled inside. The
        /// loader popup is pushed first, and each path removes it: the success path does so before
        /// showing anything else, and the failure path and the catch block do so too.
        /// </summary>
        async void getAccounts()
        {
            try
            {
                // The loader stays up for the whole network call and is removed on every outcome
                // below.
                await Navigation.PushPopupAsync(oPageLoader, true);

                // The base address ends in "/", so the relative "GetAccounts" below is appended to
                // the User path rather than replacing its last segment.
                string m_URI = Settings.Default.ApiUrl + "User/";

                HttpClient oClient = new HttpClient();

                // Buffered response bodies are capped at 256000 bytes; a larger response makes the
                // read throw, and the outer catch reports that error.
                oClient.MaxResponseContentBufferSize = 256000;
                oClient.BaseAddress = new Uri(m_URI);

                // This request carries no payload of its own, so RequestData is sent empty
                // alongside the device and session fields.
                string requestData = "";

                // DeviceToken and SessionToken are sent with the same values as DeviceKey and
                // UserToken respectively.
                FormUrlEncodedContent urlEncodedContent = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                        new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                        new KeyValuePair<string, string>("RequestData", requestData),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                HttpResponseMessage response = await oClient.PostAsync("GetAccounts", urlEncodedContent);

                if (response.IsSuccessStatusCode)
                {
                    // The JSON body is read dynamically; its BankAccounts, MobilePmts and
                    // CreditCards members are stored in Settings so later steps, such as the
                    // credit-card count check, can use them.
                    dynamic oDynamic = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    Settings.Default.UserBankAccounts = oDynamic.BankAccounts;
                    Settings.Default.UserMobilePmts = oDynamic.MobilePmts;
                    Settings.Default.UserCreditCards = oDynamic.CreditCards;

                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    Settings.Default.AppShowReference = false;

                    // A single summary popup serves every branch below. Its Disappearing handler
                    // is attached before any push, so it fires no matter which path finally shows
                    // it.
                    var oSummaryPopup = new SummaryPopup(oTransactionSummary);

                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        // The summary's BindingContext text carries the user's choice; only
                        // "Continue" goes on to payment, and any other value ends the flow here.
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            // Each sType maps to one payment routine. An sType not listed here
                            // shows the summary but starts nothing when it closes.
                            switch (sType)
                            {
                                case "AccountReload":

                                    goPayCreditCard();

                                    break;

                                case "AccountReloadWithEFT":

                                    // The argument tells goPaySelraRiaReload which method to use:
                                    // 1 for bank transfer (EFT) here, 2 for cash at a shop below.
                                    goPaySelraRiaReload(1);

                                    break;

                                case "AccountReloadWithRetailer":

                                    goPaySelraRiaReload(2);

                                    break;

                                case "AccountReloadWithAgent":

                                    goSelraRiaAgents();

                                    break;

                                case "AccountReloadWithMobileMoney":

                                    goMobileMoney();

                                    break;

                                case "AccountReloadWithInternetBanking":

                                    goPayBankInternet();

                                    break;

                                case "AccountReloadWithPaypal":

                                    goPayPal();

                                    break;
                            }
                        }
                    };

                    // Sets the label shown on the summary for each method and decides which extra
                    // steps come before it. Most methods show the summary at once; card and
                    // mobile-money reloads collect details first.
                    switch (sType)
                    {
                        case "AccountReload":

                            oTransactionSummary.Type = "Credit Card";

                            var oCreditCardListPopup = new CreditCardListPopup();

                            if (Settings.Default.UserCreditCards.Count < 0)
                            {
                                Handle_Clicked(oSummaryPopup);
                            }
                            else
                            {
                                // A null BindingContext means the list was closed without a
                                // choice, and the flow stops.
                                oCreditCardListPopup.Disappearing += async (sender2, e2) =>
                                {
                                    try
                                    {
                                        if (oCreditCardListPopup.BindingContext != null)
                                        {
                                            var myList = ((ListItems)oCreditCardListPopup.BindingContext);

                                            // The "New" entry routes to card entry instead of
                                            // using a saved card.
                                            if (myList.Description == "New")
                                            {
                                                Handle_Clicked(oSummaryPopup);
                                                return;
                                            }

                                            // The chosen list item carries the card's details in
                                            // its Extra fields: Extra1 is the number, Extra2 and
                                            // Extra3 are the expiry month and year, Extra4 is the
                                            // CVV and Extra5 is the type. Title serves as both the
                                            // redacted number and the detail line.
                                            oTransactionSummary.CardNumber = myList.Extra1;
                                            oTransactionSummary.CardType = myList.Extra5;
                                            oTransactionSummary.Cvv = myList.Extra4;
                                            oTransactionSummary.ExpiryMonth = myList.Extra2;
                                            oTransactionSummary.ExpiryYear = myList.Extra3;
                                            oTransactionSummary.RedactedCardNumber = myList.Title;
                                            oTransactionSummary.TypeDetails = myList.Title;
                                            oTransactionSummary.PType = myList.Description;

                                            // The summary popup is handed the updated summary
                                            // object before it is shown, so it displays the card
                                            // just chosen.
                                            oSummaryPopup.mTransactionSummary = oTransactionSummary;

                                            // A saved card whose Description is "Token" needs its
                                            // CVV first. The summary appears only if the CVV popup
                                            // closes with "Continue", and the return skips the
                                            // direct push below.
                                            if (oTransactionSummary.PType == "Token")
                                            {
                                                var oCVVPopup = new CVVPopup(oTransactionSummary);

                                                oCVVPopup.Disappearing += async (sender3, e3) =>
                                                {
                                                    if ((oCVVPopup.BindingContext).ToString() == "Continue")
                                                    {
                                                        await Navigation.PushPopupAsync(oSummaryPopup, true);
                                                    }
                                                };

                                                await Navigation.PushPopupAsync(oCVVPopup, true);

                                                return;
                                            }

                                            await Navigation.PushPopupAsync(oSummaryPopup, true);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // This runs inside an event handler, so errors are shown
                                        // to the user rather than rethrown.
                                        Settings.Default.ShowError(ex.Message);
                                    }
                                };

                                await Navigation.PushPopupAsync(oCreditCardListPopup, true);
                            }

                            break;

                        case "AccountReloadWithEFT":

                            oTransactionSummary.Type = "Bank Payment";

                            await Navigation.PushPopupAsync(oSummaryPopup, true);

                            break;

                        case "AccountReloadWithAgent":

                            oTransactionSummary.Type = "Cash at Agent";

                            await Navigation.PushPopupAsync(oSummaryPopup, true);

                            break;

                        case "AccountReloadWithRetailer":

                            oTransactionSummary.Type = "Cash at Shop";

                            await Navigation.PushPopupAsync(oSummaryPopup, true);

                            break;

                        case "AccountReloadWithMobileMoney":

                            oTransactionSummary.Type = "Mobile Money";

                            // Mobile money goes through provider selection and payment details
                            // before the summary, so no direct push happens here.
                            MobileMoney_Clicked(oSummaryPopup);

                            break;

                        case "AccountReloadWithInternetBanking":

                            oTransactionSummary.Type = "Internet Banking";

                            await Navigation.PushPopupAsync(oSummaryPopup, true);

                            break;

                        case "AccountReloadWithPaypal":

                            oTransactionSummary.Type = "PayPal";

                            await Navigation.PushPopupAsync(oSummaryPopup, true);

                            break;

                        default:

                            await Navigation.PushPopupAsync(oSummaryPopup, true);

                            break;
                    }
                }
                else
                {
                    // A non-success status ends the flow: the loader is removed, then, on the UI
                    // thread, the remaining popups are cleared, the error is shown and the top-up
                    // page is popped.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // A failure while clearing popups is ignored so the error popup below
                            // still appears.
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (System.Exception)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (System.Exception ex)
            {
                // The loader may already have been removed before the failure, so a failed
                // removal is ignored and the error message still appears.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (System.Exception)
                {
                }

                // Reports the exception text after the loader removal has been attempted.
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Delegates to PageEntry.
        /// </summary>
        void ShowOptions(object sender, EventArgs e)
        {
            PageEntry();
        }


        /// <summary>
        /// Appends the pressed digit to strAmount, which holds the amount in cents. For example,
        /// pressing 1, 2, 5 gives "125", which becomes 1.25 and is shown as "1.25" in the current
        /// culture's N2 format.
        /// </summary>
        void OnSelectNumber(object sender, EventArgs e)
        {
            var btn = (Button)sender;

            var strNumber = btn.Text;

            strAmount = strAmount + strNumber;

            dblAmount = Double.Parse(strAmount) / 100;

            // isSwitchOne decides which of the two amount fields the keypad is editing; the other
            // label is left as it is.
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }

            // PageCalculate runs after every change so values derived from the amount stay in
            // step.
            PageCalculate();
        }

        /// <summary>
        /// Makes the first amount field active: its button, box and label are bolded in the
        /// highlight colour, and the other field is dimmed.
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

            isSwitchOne = true;

            // Switching fields clears the entry and resets both labels to 0.00, so digits typed
            // for one field never carry over to the other.
            strAmount = "";
            dblAmount = 0D;

            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Mirror of SwitchOne that makes the pay field active instead.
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
            dblAmount = 0D;

            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Preset buttons carry whole amounts. The "00" keeps strAmount in cents form: for example,
        /// "50" sets strAmount to "5000" and dblAmount to 50, and pressing 1 afterwards gives
        /// "50001", which is 500.01.
        /// </summary>
        void OnSetNumber(object sender, EventArgs e)
        {
            var btn = (Button)sender;

            var strNumber = btn.Text;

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
        /// Drops the last cents digit: for example, "125" becomes "12", which is 0.12. When nothing
        /// is left the amount becomes 0, and pressing delete on an empty entry keeps it at 0.
        /// </summary>
        void OnDelete(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }

            if (string.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0D;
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

        /// <summary>
        /// Only a positive amount starts the flow. getAccounts is async void, so this handler
        /// returns without waiting for it.
        /// </summary>
        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            if (dblAmount > 0)
            {
                getAccounts();
            }
        }

        /// <summary>
        /// Card entry is pushed as a regular navigation page, not a popup. The summary is shown
        /// only when that page closes with a "Success" BindingContext.
        /// </summary>
        async void Handle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                var oCreditCardPopup = new CreditCardPopup(oTransactionSummary, false);

                oCreditCardPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oCreditCardPopup.BindingContext != null && oCreditCardPopup.BindingContext.ToString() == "Success")
                    {
                        oSummaryPopup.mTransactionSummary = oTransactionSummary;

                        await Navigation.PushPopupAsync(oSummaryPopup, true);
                    }
                };

                await Navigation.PushAsync(oCreditCardPopup);
            }
            catch (System.Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Runs two steps before the summary: choose a provider, then enter payment details. Each
        /// step's Disappearing handler starts the next one, and a null BindingContext at either
        /// step ends the flow.
        /// </summary>
        async void MobileMoney_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                var oMobileMoneyListPopup = new SelraRia.Views.MobileMoneyListPopup(oTransactionSummary);

                oMobileMoneyListPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oMobileMoneyListPopup.BindingContext != null)
                    {
                        var myList = ((ListItems)oMobileMoneyListPopup.BindingContext);

                        // The provider's Title replaces the earlier "Mobile Money" label as the
                        // transaction Type, and Extra1 supplies the provider ID.
                        oTransactionSummary.BankName = myList.Title;
                        oTransactionSummary.BankID = myList.Extra1;
                        oTransactionSummary.Type = myList.Title;

                        var oMobilePaymentPopup = new SelraRia.Views.MobilePaymentPopup(oTransactionSummary, false);

                        oMobilePaymentPopup.Disappearing += async (sender3, e3) =>
                        {
                            if (oMobilePaymentPopup.BindingContext != null)
                            {
                                // After the details popup closes, the beneficiary fields are read
                                // from the shared summary object and packed into a list item.
                                // Extra1 holds the number and Extra2 the provider ID.
                                ListItems oSelected = new ListItems();
                                oSelected.ImageURL = "";
                                oSelected.Title = oTransactionSummary.BeneficiaryName;
                                oSelected.Description = oTransactionSummary.BeneficiaryName + " : " + oTransactionSummary.BeneficiaryNumber;
                                oSelected.Extra1 = oTransactionSummary.BeneficiaryNumber;
                                oSelected.Extra2 = oTransactionSummary.BankID;
                                oSelected.Extra3 = "";
                                oSelected.Extra4 = "";
                                oSelected.Extra5 = "";

                                // The page's own BindingContext is set to the selected
                                // beneficiary.
                                this.BindingContext = oSelected;

                                // The detail line reads "Name : Number", taken from the
                                // Description built above.
                                oTransactionSummary.TypeDetails = oSelected.Description;

                                oSummaryPopup.mTransactionSummary = oTransactionSummary;

                                await Navigation.PushPopupAsync(oSummaryPopup, true);
                            }
                        };

                        await Navigation.PushPopupAsync(oMobilePaymentPopup, true);
                    }
                };

                await Navigation.PushPopupAsync(oMobileMoneyListPopup, true);
            }
            catch (System.Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
