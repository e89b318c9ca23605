/*
 * Loads the signed-in user's saved payout accounts from the API, caches them in Settings.Default,
 * then runs a popup chain chosen by the page's sType field. The page fields oPageLoader,
 * oTransactionSummary and sType are shared: oTransactionSummary is filled step by step and handed
 * to each popup. For most types a list popup comes first, and choosing an entry fills the summary
 * and pushes a single shared SummaryPopup. Closing that summary with "Continue" calls the
 * goWithdraw method that matches sType. A failed status shows an error popup and leaves the page,
 * and any exception is reported through Settings.Default.ShowError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using SelraRia.SettingViews;
using System.Net.Http;
using Newtonsoft.Json;
using SelraRia.Views;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SendMoneyViews;
using SelraRia.CardViews;
using Rg.Plugins.Popup.Extensions;

namespace SelraRia.WithdrawalViews
{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// This is async void, so callers cannot await it or see its exceptions. The whole body is
        /// wrapped in try so that failures are reported here and not lost.
        /// </summary>
        async  void getAccounts()
        {
            try
            {


                // The loader is pushed before the request starts, and each exit path below removes
                // it again.
                await Navigation.PushPopupAsync(oPageLoader);

                var client = new HttpClient();
                // The limit is 256000 bytes. A larger response makes the content read throw, and
                // the outer catch reports it.
                client.MaxResponseContentBufferSize = 256000;
                // The trailing "User/" matters because the relative "GetAccounts" below resolves
                // against it. Without the slash, the last segment of ApiUrl would be replaced
                // rather than extended.
                client.BaseAddress = new Uri(Settings.Default.ApiUrl + "User/");

                // Build up the form data to submit in the POST request.
                string RequestData = "";

                // These pairs are the form fields sent in the body, with the device details, app
                // version and the user token.
                var kvPair = new KeyValuePair<string, string>[]
                    {

                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                     new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                       new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", RequestData),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken),
                    };

                // FormUrlEncodedContent sends the pairs as an application/x-www-form-urlencoded
                // body.
                var encodedcontent = new FormUrlEncodedContent(kvPair);
                // Do the actual request and await the response.

                var httpResponse = await client.PostAsync("GetAccounts", encodedcontent);

                // If the response contains content we want to read it!
                if (httpResponse.IsSuccessStatusCode)
                {
                    // The result is read as a dynamic object. The assignments below are bound at
                    // runtime, so a value that does not fit a Settings property throws and is
                    // handled by the outer catch.
                    dynamic Return = JsonConvert.DeserializeObject<dynamic>(await httpResponse.Content.ReadAsStringAsync());
                    Helpers.Settings.Default.UserBankAccounts = Return.BankAccounts;
                    Helpers.Settings.Default.UserMobilePmts = Return.MobilePmts;
                    Helpers.Settings.Default.UserCreditCards = Return.CreditCards;
                    Helpers.Settings.Default.UserPayPalAccounts = Return.PayPalAccounts;
                    Helpers.Settings.Default.UserSelraRiaCards = Return.SelraRiaCards;
                    // The country comes from the cached UserProfile. If the profile or its
                    // UserDetails is null, this throws before the loader is removed, and the catch
                    // removes it.
                    oTransactionSummary.CountryID = (string)Helpers.Settings.Default.UserProfile.UserDetails.Country;
                    // The loader is removed on this success path, in the failure branch and in the
                    // catch below if an exception is thrown after it was pushed.
                    await Navigation.RemovePopupPageAsync(oPageLoader);




                    // One SummaryPopup is built here and shared by every branch. Each branch sets
                    // its mTransactionSummary just before pushing it, so it shows the values
                    // filled in by that branch.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                    // Attached once, before any push, so every closing of the summary is seen.
                    // Only a BindingContext whose text is "Continue" moves on; any other value
                    // closes the flow with no further step.
                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            // The sType values here mirror the cases of the switch below, so each
                            // withdrawal type continues with its own goWithdraw method. A value
                            // that is not listed does nothing.
                            switch (sType)
                            {
                                case "AgentWithdrawal":
                                    goWithdrawAgentCashPickup();
                                    break;
                                case "AccountWithdrawal":
                                    goWithdrawBank();
                                    break;
                                case "AccountWithdrawalPayPal":
                                    goWithdrawPayPal();
                                    break;
                                case "AccountWithdrawalMobilePmt":
                                    goWithdrawMobilePmt();
                                    break;
                                case "AccountWithdrawalCard":
                                    goWithdrawSelraRiaCard();
                                    break;
                                default:
                                    break;
                            }
                        }

                    };
                    // This sets the summary's Type and the AppShowReference flag, then decides
                    // which popup the user sees first. If sType matches no case, nothing is pushed
                    // after the loader has been removed.
                    switch (sType)
                    {
                        case "AccountWithdrawal":
                            oTransactionSummary.Type = "Bank Account";
                            // The bank case is the only one that turns AppShowReference on; every
                            // other case turns it off.
                            Helpers.Settings.Default.AppShowReference = true;

                            // If the account list is null, no popup is pushed and the user stays
                            // on the page.
                            if (Helpers.Settings.Default.UserBankAccounts != null)
                            {
                                if (Helpers.Settings.Default.UserBankAccounts.Count == 0)
                                {
                                    // With no saved bank accounts there is nothing to list, so
                                    // BankHandle_Clicked is given the summary popup to carry on
                                    // from.
                                    BankHandle_Clicked(oSummaryPopup);
                                  
                                }
                                else
                                {
                                    BankAccountListPopup oBankAccountListPopup = new BankAccountListPopup(oTransactionSummary);
                                    oBankAccountListPopup.Disappearing += async (sender2, e2) =>
                                    {
                                        // A non-null BindingContext means an account was picked.
                                        // If the list is closed without a pick, it stays null and
                                        // the flow stops.
                                        if (oBankAccountListPopup.BindingContext != null)
                                        {
                                            // Bank entries map their fields as follows: Title
                                            // holds the account name, Extra1 the bank name, Extra2
                                            // the account number, Extra3 the branch code and
                                            // Extra4 the bank ID.
                                            ListItems ci = ((ListItems)oBankAccountListPopup.BindingContext);
                                            oTransactionSummary.BankAccountName = ci.Title;
                                            oTransactionSummary.BankAccountNumber = ci.Extra2;
                                            oTransactionSummary.BankBankBranchCode = ci.Extra3;
                                            oTransactionSummary.BankID = ci.Extra4;
                                            oTransactionSummary.BankName = ci.Extra1;
                                            oTransactionSummary.TypeDetails = ci.Description;
                                            oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;
                                            oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                            await Navigation.PushPopupAsync(oSummaryPopup);
                                        }
                                    };
                                    // The handler is attached before the push, so the closing of
                                    // the list is always caught.
                                    await Navigation.PushPopupAsync(oBankAccountListPopup);
                                }
                            }

                            break;
                        case "AccountWithdrawalPayPal":
                            oTransactionSummary.Type = "PayPal";
                            Helpers.Settings.Default.AppShowReference = false;
                            // This works like the bank flow, but only the e-mail and the
                            // description are copied into the summary.
                            PayPalAccountListPopup oPayPalAccountListPopup = new PayPalAccountListPopup(oTransactionSummary);
                            oPayPalAccountListPopup.Disappearing += async (sender2, e2) =>
                            {
                                // For a PayPal account, Extra1 is the e-mail the withdrawal is
                                // sent to.
                                if (oPayPalAccountListPopup.BindingContext != null)
                                {
                                    ListItems ci = ((ListItems)oPayPalAccountListPopup.BindingContext);
                                    oTransactionSummary.PayPalEmail = ci.Extra1;
                                    oTransactionSummary.TypeDetails = ci.Description;
                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    await Navigation.PushPopupAsync(oSummaryPopup);
                                }
                            };
                            await Navigation.PushPopupAsync(oPayPalAccountListPopup);

                            break;
                        case "AgentWithdrawal":
                            // Cash pickup has no list to pick from. The user's own profile fills
                            // the summary, and the summary is pushed straight away.
                            oTransactionSummary.Type = "CashPickup";
                            Helpers.Settings.Default.AppShowReference = false;
                            oTransactionSummary.BankAccountName = "Cash Pickup";
                            // The user's phone number is used as the account number, beneficiary
                            // number, recipient ID and type details.
                            oTransactionSummary.BankAccountNumber = Helpers.Settings.Default.UserProfile.UserDetails.PhoneNumber;
                            oTransactionSummary.BeneficiaryName = Helpers.Settings.Default.UserProfile.UserDetails.DisplayName;
                            oTransactionSummary.BeneficiaryNumber = Helpers.Settings.Default.UserProfile.UserDetails.PhoneNumber;
                            oTransactionSummary.BankID = "Cash Pickup";
                            oTransactionSummary.RecipientID = Helpers.Settings.Default.UserProfile.UserDetails.PhoneNumber;
                          oTransactionSummary.TypeDetails = Helpers.Settings.Default.UserProfile.UserDetails.PhoneNumber;
                            oSummaryPopup.mTransactionSummary = oTransactionSummary;
                            await Navigation.PushPopupAsync(oSummaryPopup);
                            break;
                        case "AccountWithdrawalMobilePmt":
                            oTransactionSummary.Type = "eWallet";
                            Helpers.Settings.Default.AppShowReference = false;
                            // For an e-wallet entry, Title is both the account name and the
                            // beneficiary name, and Extra1 is both numbers. Extra2 becomes the
                            // BankID and Extra4 the RecipientID.
                            MobilePaymentListPopup oMobilePaymentListPopup = new MobilePaymentListPopup(oTransactionSummary);
                            oMobilePaymentListPopup.Disappearing += async (sender2, e2) =>
                            {
                                if (oMobilePaymentListPopup.BindingContext != null)
                                {
                                    ListItems ms = ((ListItems)oMobilePaymentListPopup.BindingContext);

                                    oTransactionSummary.BankAccountName = ms.Title;
                                    oTransactionSummary.BankAccountNumber = ms.Extra1;
                                    oTransactionSummary.BeneficiaryName = ms.Title;
                                    oTransactionSummary.BeneficiaryNumber = ms.Extra1;
                                    oTransactionSummary.BankID = ms.Extra2;
                                    oTransactionSummary.RecipientID = ms.Extra4;
                                    oTransactionSummary.TypeDetails = ms.Description;

                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    await Navigation.PushPopupAsync(oSummaryPopup);
                                }
                            };

                            await Navigation.PushPopupAsync(oMobilePaymentListPopup);
                            break;

                        case "AccountWithdrawalCard":
                            oTransactionSummary.Type = "SelraRia Card";
                            Helpers.Settings.Default.AppShowReference = false;
                            // For a card entry, Extra1 is the card number, Extra2 the beneficiary
                            // number and Extra4 the card description.
                            SelraRiaCardListPopup oSelraRiaCardListPopup = new SelraRiaCardListPopup(oTransactionSummary);
                            oSelraRiaCardListPopup.Disappearing += async (sender2, e2) =>
                            {
                                if (oSelraRiaCardListPopup.BindingContext != null)
                                {
                                    ListItems ms = ((ListItems)oSelraRiaCardListPopup.BindingContext);

                                    oTransactionSummary.CardNumber = ms.Extra1;
                                    oTransactionSummary.BeneficiaryName = ms.Title;
                                    oTransactionSummary.BeneficiaryNumber = ms.Extra2;
                                    oTransactionSummary.TypeDetails = ms.Description;
                                    oTransactionSummary.CardDesc = ms.Extra4;
                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    await Navigation.PushPopupAsync(oSummaryPopup);

                                }
                            };

                            await Navigation.PushPopupAsync(oSelraRiaCardListPopup);
                            break;
                    }


                }
                else
                {
                    // The response didn't succeed. Check the response code and response message for
                    // troubleshooting.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // The loader is removed first, so it is no longer on the popup stack when the
                    // error is shown.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    // The popup and page navigation below runs on the UI thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // Any exception from clearing the popup stack is swallowed, so the
                            // error popup is still shown.
                            await Navigation.PopAllPopupAsync();
                        }

                        catch (Exception)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // After the error popup appears, the withdrawal page is popped and the
                        // user goes back to the previous page.
                        await Navigation.PopAsync();
                    });


                }
            }
            catch (Exception JsonEx)
            {
                // The loader may already be gone, either removed on the success path or never
                // pushed. Removal can therefore throw, and that exception is ignored so the real
                // error is still reported.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {
                }
                // Only the exception's message is shown; the exception itself is not rethrown.
                Settings.Default.ShowError(JsonEx.Message);

            }
        }
    }


}
