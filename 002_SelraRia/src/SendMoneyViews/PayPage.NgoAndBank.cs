/*
 * Two PayPage handlers post form-encoded requests to the app's API and drive the popup flow around
 * the result. setupNGOSelraRiaMerchant asks Settings/GetCompanies for a country's merchant list
 * and stores it in Settings.Default.FilteredCompanies. It then chains a merchant picker popup into
 * a summary popup, whose "Continue" result calls goPaySelraRiaUser. goSendMoneyBank posts a bank
 * transfer built from oTransactionSummary and oQuoteCalculation to AppTransactions/SendMoney, then
 * reports success or the server's error. Both show the shared oPageLoader popup first, and both
 * send the same device and token fields with a JSON payload in RequestData.
 */
using System;
using Xamarin.Forms;
using SelraRia.Resx;
using SelraRia.Views;
using System.Net.Http;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Extensions;
using SelraRia.DataModel;
using System.Collections.Generic;
using Newtonsoft.Json;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {

        /// <summary>
        /// Fetches the partner merchants for the sender's country (Type "2") into
        /// Settings.Default.FilteredCompanies, lets the user pick one, then shows the summary
        /// popup; "Continue" on that summary runs goPaySelraRiaUser.
        /// </summary>
        private async void setupNGOSelraRiaMerchant()
        {
            try
            {

                // The loader goes up before any network work. Each failure path below removes it
                // again, and the merchant path removes it before the picker appears.
                await Navigation.PushPopupAsync(oPageLoader);

                String URL = Settings.Default.ApiUrl + "Settings/";

                HttpClient oHttpClient = new HttpClient();
                // A new client is made per call. With the 256000-byte buffer cap, a larger
                // response makes the read fail, which lands in the outer catch and shows the
                // exception message.
                oHttpClient.MaxResponseContentBufferSize = 256000;
                oHttpClient.BaseAddress = new Uri(URL);

                // The filter is the sender's CountryID plus Type "2". It is serialized to JSON and
                // travels inside the RequestData form field, not as separate fields.
                String jsonData = JsonConvert.SerializeObject(new Dictionary<String, dynamic>
                {
                    { "CountryID", oTransactionSummary.CountryID },
                    { "Type", "2" }
                });

                // This envelope matches the one in goSendMoneyBank, so a change here should be
                // mirrored there. DeviceToken carries the DeviceKey value, and SessionToken
                // carries the UserToken value.
                var values = new List<KeyValuePair<string, string>>
                                {
                                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                                    new KeyValuePair<string, string>("RequestData", jsonData),
                                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                                };

                var content = new FormUrlEncodedContent(values);
                HttpResponseMessage responseRegister = await oHttpClient.PostAsync("GetCompanies", content);

                if (responseRegister.IsSuccessStatusCode)
                {
                    // The body is JSON whose ResponseData is itself a JSON string, so it is parsed
                    // twice: once for the envelope and again for the list stored in
                    // FilteredCompanies. If ResponseData is missing, the second parse throws and
                    // the outer catch reports it.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await responseRegister.Content.ReadAsStringAsync());
                    string DataResponse = JsonDe.ResponseData;
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(DataResponse);

                    // The summary popup is built and wired before the picker so that the picker's
                    // handler can update and push this same instance. Its result comes back
                    // through BindingContext, and only the string "Continue" goes on to
                    // goPaySelraRiaUser.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();
                        }
                    };

                    // The loader comes down before the count check, so it is gone whether or not a
                    // picker follows. With an empty list, nothing else is shown and the method
                    // simply ends.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    if (Settings.Default.FilteredCompanies.Count > 0)
                    {
                        
                        SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);
                        // When the picker's BindingContext is null, nothing happens. A ListItems
                        // value fills the recipient fields; for example, Title "A" and Description
                        // "B" give BeneficiaryName "A", BeneficiaryNumber "B" and TypeDetails "A :
                        // B".
                        oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                        {
                            ListItems ListItem;
                            if (oSelraRiaMerchantsPopup.BindingContext != null)
                            {
                                ListItem = (ListItems)oSelraRiaMerchantsPopup.BindingContext;
                                oTransactionSummary.RecipientID = ListItem.Extra1;
                                oTransactionSummary.BeneficiaryName = ListItem.Title;
                                oTransactionSummary.BeneficiaryNumber = ListItem.Description;
                                oTransactionSummary.RecipientCountryID = ListItem.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = ListItem.Title+ " : " + ListItem.Description;
                                // The summary popup gets oTransactionSummary again after the
                                // chosen merchant's values are written into it. AppShowReference
                                // is set true just before the summary is pushed.
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;

                                Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };

                        await Navigation.PushPopupAsync(oSelraRiaMerchantsPopup);
                        return;
                    }
                }
                else
                {
                    // On an HTTP failure, the loader is removed. Then, on the main thread, all
                    // popups are cleared, the generic error popup is shown and PayPage itself is
                    // popped off the navigation stack.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Any exception from clearing the popups is swallowed, so the error popup
                        // and the page pop still follow.
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ex)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception Ex)
            {
                // When the exception comes from later code, the loader may already be off the
                // stack. A failed removal is therefore ignored, so the original exception message
                // is what gets shown.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(Ex.Message);
            }
        }

        /// <summary>
        /// Sends the bank transfer described by oTransactionSummary at oQuoteCalculation's exchange
        /// rate. The outcome is shown through Settings.Default.ShowSuccess or an error popup.
        /// </summary>
        private async void goSendMoneyBank()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                String URL = Settings.Default.ApiUrl + "AppTransactions/";

                HttpClient oHttpClient = new HttpClient();
                oHttpClient.MaxResponseContentBufferSize = 256000;
                oHttpClient.BaseAddress = new Uri(URL);

                // This builds the JSON payload for RequestData. BranchCode is fixed to "000000"
                // and SwiftCode to an empty string, while RecipientName and RecipientNumber reuse
                // the bank account name and number.
                Dictionary<String, dynamic> oItemData = new Dictionary<String, dynamic>();
                oItemData.Add("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving));
                oItemData.Add("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending));
                // double.Parse throws on a non-numeric Fees string, which lands in the outer catch
                // before any request is sent.
                oItemData.Add("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)));
                oItemData.Add("AccountName", oTransactionSummary.BankAccountName);
                oItemData.Add("AccountNumber", oTransactionSummary.BankAccountNumber);
                oItemData.Add("BankID", oTransactionSummary.BankID);
                oItemData.Add("BankName", oTransactionSummary.BankName);
                oItemData.Add("BranchCode", "000000");
                oItemData.Add("SwiftCode", "");
                oItemData.Add("RecipientCountryID", oTransactionSummary.RecipientCountryID);
                oItemData.Add("RecipientName", oTransactionSummary.BankAccountName);
                oItemData.Add("RecipientNumber", oTransactionSummary.BankAccountNumber);
                oItemData.Add("CurrentAccount", Settings.Default.CurrentAccount);
                // isBankIntegrated picks Type "4", otherwise "2". The same flag later chooses
                // which success message appears.
                if (oTransactionSummary.isBankIntegrated) {
                    oItemData.Add("Type", "4");
                } else {
                    oItemData.Add("Type", "2");
                }
                // ExchangeRate is stored as a string here, while the amounts above keep whatever
                // type cleanNumber returns.
                oItemData.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());

                String TransactionData = JsonConvert.SerializeObject(oItemData);

                // The amounts, fee, rate and recipient are sent twice: as top-level string form
                // fields and inside RequestData. A change to one set must be matched in the other.
                var values = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                    new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                    new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                    new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                    new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
                    new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BankAccountName),
                    new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BankAccountNumber),
                    new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
                    new KeyValuePair<string, string>("RecipientEmail", "N/A"),
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", TransactionData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                };

                var content = new FormUrlEncodedContent(values);
                HttpResponseMessage responseRegister = await oHttpClient.PostAsync("SendMoney", content);

                if (responseRegister.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await responseRegister.Content.ReadAsStringAsync());
                    // A successful HTTP status is not enough on its own; the body's ResponseStatus
                    // must equal "success". Any other status takes the branch that reads
                    // ResponseError.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        if (oTransactionSummary.isBankIntegrated)
                        {
                            Settings.Default.ShowSuccess(AppResources.imediatenotification);
                        }
                        else {
                            Settings.Default.ShowSuccess(AppResources.fivehournotification);
                        }
                    }
                    else
                    {
                        // A rejected transfer clears the popups and shows the server's
                        // ResponseError. Unlike the HTTP-failure branch, it leaves PayPage on the
                        // navigation stack.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        string ErrorMessage = JsonDe.ResponseError;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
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
                    // An HTTP-level failure is handled the same way as in
                    // setupNGOSelraRiaMerchant, including popping PayPage after the generic error.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ex)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception Ex)
            {
                // This uses the same guarded cleanup as the merchant path: a failed loader removal
                // is ignored, so Ex.Message is what the user sees.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(Ex.Message);
            }
        }
    }
}
