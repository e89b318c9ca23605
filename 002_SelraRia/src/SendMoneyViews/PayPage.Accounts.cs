/*
 * Fetches the user's saved payout destinations from the server, then takes the user through
 * picking one and confirming a transfer. getAccounts shows a loader and posts device and token
 * form fields to the GetAccounts endpoint. It stores the returned bank, mobile, credit card,
 * PayPal and card lists in Settings.Default. It then chooses a list popup by sType, copies the
 * picked item into the shared oTransactionSummary and pushes one SummaryPopup, whose "Continue"
 * close starts the matching goSendMoney method. A failed status closes every popup, shows an error
 * and leaves the page; an exception closes the loader and reports its message.
 */
using SelraRia.CardViews;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// Being async void, the caller cannot await or catch anything from this method, so every
        /// failure must be handled by the try/catch inside it. The loader stays on screen until one
        /// of the three paths below removes it.
        /// </summary>
        private async void getAccounts()
        {
            try
            {

                await Navigation.PushPopupAsync(oPageLoader, true);
                // The trailing slash matters: the relative "GetAccounts" then resolves to ApiUrl +
                // "User/GetAccounts", whereas without it the "User" segment would be replaced.
                var sURL = Settings.Default.ApiUrl + "User/";
                var oClient = new HttpClient();
                // A response body over 256000 bytes makes the read fail, and that failure lands in
                // the outer catch as an error message.
                oClient.MaxResponseContentBufferSize = 256000;
                oClient.BaseAddress = new Uri(sURL);
                var sRequestData = "";
                var oUserSignIn = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", sRequestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });

                HttpResponseMessage oHttpResponseMessage = await oClient.PostAsync("GetAccounts", oUserSignIn);

                if (oHttpResponseMessage.IsSuccessStatusCode)
                {
                    // The response is read as dynamic, so a missing or misnamed property is not
                    // caught at compile time; the error appears when the member is used.
                    dynamic sResponse = JsonConvert.DeserializeObject(await oHttpResponseMessage.Content.ReadAsStringAsync());

                    // These five settings are overwritten on every call, so the list popups below
                    // read the data just fetched rather than any earlier copy.
                    Settings.Default.UserBankAccounts = sResponse.BankAccounts;
                    Settings.Default.UserMobilePmts = sResponse.MobilePmts;
                    Settings.Default.UserCreditCards = sResponse.CreditCards;

                    Settings.Default.UserPayPalAccounts = sResponse.PayPalAccounts;
                    Settings.Default.UserSelraRiaCards = sResponse.SelraRiaCards;
                    // The loader is removed before any list or summary popup opens, so it does not
                    // sit above them; only this path reaches the popups.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    // One summary popup is built per call and shared by whichever list branch
                    // runs, and each branch fills its mTransactionSummary just before showing it.
                    // Its handler is attached before the popup is ever pushed, so the first close
                    // is already handled.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        // A close that does not leave "Continue" in BindingContext just ends the
                        // flow, and no transfer method is called.
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            // The case labels repeat the four sType spellings used in the branch
                            // switch below, so a new spelling has to be added in both places.
                            // Otherwise the list popup would open but "Continue" would do nothing.
                            switch (sType)
                            {
                                case "SelraRiatoNonSelraRiaTransferBank":
                                case "SelraRiatoNonSelraRiaTransfer-Bank":
                                case "SelraRiatoNonSelraRiaCrossBorderTransferBank":
                                case "SelraRiatoNonSelraRiaCrossBorderTransfer-Bank":

                                    goSendMoneyBank();
                                    break;

                                case "SelraRiatoNonSelraRiaTransferMobile":
                                case "SelraRiatoNonSelraRiaTransfer-Mobile":
                                case "SelraRiatoNonSelraRiaCrossBorderTransferMobile":
                                case "SelraRiatoNonSelraRiaCrossBorderTransfer-Mobile":
                                    goSendMoneyMobile();
                                    break;

                                case "SelraRiatoNonSelraRiaTransferCard":
                                case "SelraRiatoNonSelraRiaCrossBorderTransferCard":
                                case "SelraRiatoNonSelraRiaTransfer-Card":
                                case "SelraRiatoNonSelraRiaCrossBorderTransfer-Card":
                                    goSendMoneyCard();
                                    break;
                            }
                        }
                    };

                    // String cases match exactly and are case-sensitive. For example,
                    // "SelraRiatoNonSelraRiaTransfer-Mobile" and
                    // "SelraRiatoNonSelraRiaCrossBorderTransferMobile" both take the mobile
                    // branch. An sType that matches no label opens no popup at all, and since the
                    // loader is already gone, the page simply stays as it is.
                    switch (sType)
                    {
                        case "SelraRiatoNonSelraRiaTransferBank":
                        case "SelraRiatoNonSelraRiaTransfer-Bank":
                        case "SelraRiatoNonSelraRiaCrossBorderTransferBank":
                        case "SelraRiatoNonSelraRiaCrossBorderTransfer-Bank":

                            oTransactionSummary.Type = "Bank Account";

                            // With no saved bank accounts, the list popup is skipped and the
                            // summary popup is passed straight to BankHandle_Clicked.
                            if (Settings.Default.UserBankAccounts.Count == 0)
                            {
                                BankHandle_Clicked(oSummaryPopup);
                            }
                            else
                            {
                                BankAccountListPopup oBankAccountListPopup = new BankAccountListPopup(oTransactionSummary);
                                oBankAccountListPopup.Disappearing += async (sender2, e2) =>
                                {
                                    // A non-null BindingContext means the user picked a row;
                                    // closing the list without a pick leaves it null, so nothing
                                    // more happens.
                                    if (oBankAccountListPopup.BindingContext != null)
                                    {
                                        ListItems Item = (ListItems)oBankAccountListPopup.BindingContext;
                                        oTransactionSummary.BankAccountName = Item.Title;
                                        // For bank rows, Extra1 holds the bank name, Extra2 the
                                        // account number, Extra3 the branch code and Extra4 the
                                        // bank ID. Title fills both the account name and the
                                        // beneficiary name.
                                        oTransactionSummary.BankAccountNumber = Item.Extra2;
                                        oTransactionSummary.BankName = Item.Extra1;
                                        oTransactionSummary.BeneficiaryName = Item.Title;
                                        oTransactionSummary.BeneficiaryNumber = Item.Extra2;
                                        oTransactionSummary.BankBankBranchCode = Item.Extra3;
                                        oTransactionSummary.BankID = Item.Extra4;
                                        oTransactionSummary.TypeDetails = Item.Description;
                                        oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;
                                        oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                        // Bank transfers set AppShowReference to true, while
                                        // mobile and card set it to false. Each branch sets it
                                        // before pushing the summary popup, so the value is in
                                        // place when that popup appears.
                                        Settings.Default.AppShowReference = true;
                                        await Navigation.PushPopupAsync(oSummaryPopup, true);
                                    }
                                };
                                await Navigation.PushPopupAsync(oBankAccountListPopup, true);
                            }
                            break;

                        case "SelraRiatoNonSelraRiaTransferMobile":
                        case "SelraRiatoNonSelraRiaTransfer-Mobile":
                        case "SelraRiatoNonSelraRiaCrossBorderTransferMobile":
                        case "SelraRiatoNonSelraRiaCrossBorderTransfer-Mobile":

                            oTransactionSummary.Type = "eWallet";

                            MobilePaymentListPopup oMobilePaymentListPopup = new MobilePaymentListPopup(oTransactionSummary);
                            oMobilePaymentListPopup.Disappearing += async (sender2, e2) =>
                            {
                                if (oMobilePaymentListPopup.BindingContext != null)
                                {
                                    ListItems Item = (ListItems)oMobilePaymentListPopup.BindingContext;
                                    oTransactionSummary.BankAccountName = Item.Title;
                                    // Mobile rows use the Extra fields differently from bank rows:
                                    // Extra1 is the account number, Extra2 the bank ID and Extra4
                                    // the recipient ID.
                                    oTransactionSummary.BankAccountNumber = Item.Extra1;
                                    oTransactionSummary.BeneficiaryName = Item.Title;
                                    oTransactionSummary.BeneficiaryNumber = Item.Extra1;
                                    oTransactionSummary.BankID = Item.Extra2;
                                    oTransactionSummary.RecipientID = Item.Extra4;
                                    oTransactionSummary.TypeDetails = Item.Description;
                                    oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;
                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    Settings.Default.AppShowReference = false;
                                    await Navigation.PushPopupAsync(oSummaryPopup, true);
                                }
                            };
                            await Navigation.PushPopupAsync(oMobilePaymentListPopup, true);
                            break;

                        case "SelraRiatoNonSelraRiaTransferCard":
                        case "SelraRiatoNonSelraRiaCrossBorderTransferCard":
                        case "SelraRiatoNonSelraRiaTransfer-Card":
                        case "SelraRiatoNonSelraRiaCrossBorderTransfer-Card":

                            oTransactionSummary.Type = "SelraRia Card";

                            SelraRiaCardListPopup oSelraRiaCardListPopup = new SelraRiaCardListPopup(oTransactionSummary);
                            oSelraRiaCardListPopup.Disappearing += async (sender2, e2) =>
                            {
                                if (oSelraRiaCardListPopup.BindingContext != null)
                                {
                                    ListItems Item = (ListItems)oSelraRiaCardListPopup.BindingContext;
                                    // Unlike the bank and mobile branches, the card branch does
                                    // not copy CountryID into RecipientCountryID. Extra1 is the
                                    // card number, Extra2 the beneficiary number and Extra4 the
                                    // card description.
                                    oTransactionSummary.CardNumber = Item.Extra1;
                                    oTransactionSummary.BeneficiaryName = Item.Title;
                                    oTransactionSummary.BeneficiaryNumber = Item.Extra2;
                                    oTransactionSummary.TypeDetails = Item.Description;
                                    oTransactionSummary.CardDesc = Item.Extra4;
                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    Settings.Default.AppShowReference = false;
                                    await Navigation.PushPopupAsync(oSummaryPopup, true);
                                }
                            };
                            await Navigation.PushPopupAsync(oSelraRiaCardListPopup, true);
                            break;
                    }
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    // The message is taken from the localized resources, so its text follows the
                    // app's current language.
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    // The steps run in order on the UI thread. Every popup is closed first; any
                    // exception from that is swallowed so the error popup still appears. Then the
                    // page is popped, and the user is left on the previous page with the error
                    // over it.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        {

                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception eX)
            {
                // The loader is removed if it is still open, then the message is shown here.
                try
                {
                    // The loader may already be gone if the exception came after it was removed on
                    // the success path, so a failure here is ignored. This keeps the error message
                    // below from being skipped.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {

                }
                // Only the exception's message text is passed on; its type and stack trace are not
                // used here.
                Settings.Default.ShowError(eX.Message);
            }
        }
    }
}
