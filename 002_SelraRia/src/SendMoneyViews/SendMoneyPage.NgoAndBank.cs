/*
 * Fetches merchants for the chosen country and lets the user pick one, and separately submits a
 * bank transfer, both as part of the send-money page. Both methods follow the same path: push the
 * shared loader popup, POST a form-encoded body of device and token fields plus a JSON string in
 * RequestData, then read a JSON envelope from the response. The page-level oTransactionSummary
 * carries state between steps: merchant selection writes recipient details into it, and
 * goSendMoneyBank reads amounts, fees and bank details from it. Failures remove the loader and
 * show an error popup or message.
 */
using System;
using System.Collections.Generic;
using SelraRia.Helpers;
using SelraRia.DataModel;
using SelraRia.Resx;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.SecureStorage;
using Newtonsoft.Json;
using System.Net.Http;


namespace SelraRia.SendMoneyViews

{
    public partial class SendMoneyPage : ContentPage
    {

        private dynamic ExchangeRate;
        
        /// <summary>
        /// Supplies the exchange rate sent with bank transfers.
        /// </summary>
        QuoteCalculation oQuoteCalculation = new QuoteCalculation();
        /// <summary>
        /// One loader instance is reused, and RemovePopupPageAsync removes it by reference, so it
        /// must be this same object that was pushed.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// Shared by both flows and by the popups built in them, which receive this same object.
        /// </summary>
        TransactionSummary oTransactionSummary = new TransactionSummary();

        /// <summary>
        /// Posts to GetCompanies, stores the list in Settings.Default.FilteredCompanies, and shows
        /// the merchant picker only when the list is not empty. Picking a merchant fills the
        /// summary and opens the summary popup, and choosing Continue there calls
        /// goPaySelraRiaUser. Being async void, it must catch its own exceptions, which it does
        /// below.
        /// </summary>
        async void setupNGOSelraRiaMerchant() {

            try {

                await Navigation.PushPopupAsync(oPageLoader);

                string uri = Settings.Default.ApiUrl + "Settings/";

                HttpClient oHttpClient = new HttpClient();
                // A response larger than 256000 bytes makes the read fail, and control goes to the
                // catch block.
                oHttpClient.MaxResponseContentBufferSize = 256000;
                // The trailing slash keeps the relative "GetCompanies" appended to the path
                // instead of replacing its last segment.
                oHttpClient.BaseAddress = new Uri(uri);

                var RequestData = new Dictionary<string, object>();

                RequestData.Add("CountryID", oTransactionSummary.CountryID);

                RequestData.Add("Type", "2");

                // The request-specific values travel as one JSON string inside a single form
                // field, next to the device and token fields.
                string JsonData = JsonConvert.SerializeObject(RequestData);

                // DeviceToken repeats DeviceKey and SessionToken repeats UserToken, so each value
                // is sent under two names.
                var content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform",  Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion",  Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion",  Settings.Default.AppVersion),                        
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",  Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey",  Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken",  Settings.Default.DeviceKey),                        
                    new KeyValuePair<string, string>("DeviceLanguage",  Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",  Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData",  JsonData),
                    new KeyValuePair<string, string>("UserToken" ,  Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken" ,  Settings.Default.UserToken)                          
                });

                
                var response = await oHttpClient.PostAsync("GetCompanies", content);

                if (response.IsSuccessStatusCode)
                {

                    var JsonData1 = await response.Content.ReadAsStringAsync();

                    // The envelope is parsed dynamically; its ResponseData is itself a JSON
                    // string, so it is deserialized a second time below.
                    dynamic JsonDe =  JsonConvert.DeserializeObject(JsonData1);

                    string ResponseData = JsonDe.ResponseData;

                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(ResponseData);

                    // Built before the picker so the picker's handler can show it later; when it
                    // closes, only a BindingContext whose text is "Continue" goes on to payment,
                    // and any other value just returns.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                    oSummaryPopup.Disappearing += async (object sender2, EventArgs e2) =>
                    {

                        object oString = oSummaryPopup.BindingContext;

                        if (oString.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();

                        }

                        return;

                    };

                    // The loader is removed before any popup opens; with an empty list nothing
                    // further is shown.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    if (Settings.Default.FilteredCompanies.Count != 0)
                    {

                        SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);

                        oSelraRiaMerchantsPopup.Disappearing += async (object sender2, EventArgs e2) =>
                        {

                            // A null BindingContext means the picker closed without a choice, so
                            // the summary is not shown.
                            if (oSelraRiaMerchantsPopup.BindingContext != null)
                            {

                                // Maps the picked item: Extra1 to RecipientID, Title to
                                // BeneficiaryName, Description to BeneficiaryNumber, Extra4 to
                                // RecipientCountryID; for example Title "A" and Description "12"
                                // give TypeDetails "A : 12".
                                ListItems oListItems = (ListItems)oSelraRiaMerchantsPopup.BindingContext;

                                oTransactionSummary.RecipientID = oListItems.Extra1;

                                oTransactionSummary.BeneficiaryName = oListItems.Title;

                                oTransactionSummary.BeneficiaryNumber = oListItems.Description;

                                oTransactionSummary.RecipientCountryID = oListItems.Extra4;

                                oTransactionSummary.RecipientEmail = "";

                                oTransactionSummary.PaymentReference = "N/A";

                                oTransactionSummary.TypeDetails = oListItems.Title + " : " + oListItems.Description;

                                oSummaryPopup.mTransactionSummary = oTransactionSummary;

                                Settings.Default.AppShowReference = true;

                                await Navigation.PushPopupAsync(oSummaryPopup);

                            }

                             return;

                        };

                        await Navigation.PushPopupAsync(oSelraRiaMerchantsPopup);

                    }

                    
                    return;

                } 
                else
                {

                    // Non-success HTTP status: clear every popup on the main thread, ignoring
                    // errors when none is open, show the generic error, then pop this page off the
                    // navigation stack.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () => {

                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        } catch (Exception Ex) { }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                        await Navigation.PopAsync();

                    });

                }

                

            }
            catch (Exception ex) {

                // Exceptions here cover network failures and JSON errors; the loader popup is
                // removed on this path if it is still shown.
                try
                {
                    // Wrapped in its own try because the loader may already have been removed
                    // before the exception was thrown.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                } catch (Exception Ex) { }

                Settings.Default.ShowError(ex.Message);

            }

        }


        /// <summary>
        /// Posts the transfer to AppTransactions/SendMoney, sending the amounts both inside the
        /// RequestData JSON and as top-level form fields. A "success" ResponseStatus shows a
        /// message whose wording depends on whether the bank is integrated.
        /// </summary>
        async void goSendMoneyBank()
        {

            try
            {

                await Navigation.PushPopupAsync(oPageLoader);

                string uri = Settings.Default.ApiUrl + "AppTransactions/";

                HttpClient oHttpClient = new HttpClient();
                oHttpClient.MaxResponseContentBufferSize = 256000;
                oHttpClient.BaseAddress = new Uri(uri);

                var RequestData = new Dictionary<string, object>();

                // The recipient amount is dblAmountReceiving, and the amount charged to the sender
                // is dblAmountSending.
                RequestData.Add("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving));

                RequestData.Add("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending));

                // Fees is held as a string; Double.Parse uses the current culture and throws
                // FormatException on text it can't parse, which the outer catch reports.
                RequestData.Add("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)));

                RequestData.Add("AccountName", oTransactionSummary.BankAccountName);

                RequestData.Add("AccountNumber", oTransactionSummary.BankAccountNumber);

                RequestData.Add("BankID", oTransactionSummary.BankID);

                RequestData.Add("BankName", oTransactionSummary.BankName);

                // Every request uses a fixed branch code and an empty SWIFT code.
                RequestData.Add("BranchCode", "000000");

                RequestData.Add("SwiftCode", "");

                RequestData.Add("RecipientCountryID", oTransactionSummary.RecipientCountryID);

                RequestData.Add("RecipientName", oTransactionSummary.BankAccountName);

                RequestData.Add("RecipientNumber", oTransactionSummary.BankAccountNumber);

                RequestData.Add("CurrentAccount", Settings.Default.CurrentAccount);

                // Integrated banks are sent as Type "4" and others as Type "2"; the same flag
                // picks the success message below.
                if (oTransactionSummary.isBankIntegrated)
                {
                    RequestData.Add("Type", "4");
                }

                else
                {

                    RequestData.Add("Type", "2");

                }

                RequestData.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());

                string JsonData = JsonConvert.SerializeObject(RequestData);

                // The top-level fields repeat the amounts, rate and recipient details from
                // RequestData, and add PaymentReference plus a fixed RecipientEmail of "N/A".
                var content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("AmountToSend",  Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),

                     new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),

                    new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)).ToString()),

                    new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),

                    new KeyValuePair<string, string>("PaymentReference",  oTransactionSummary.PaymentReference),

                    new KeyValuePair<string, string>("RecipientName",  oTransactionSummary.BankAccountName),

                    new KeyValuePair<string, string>("RecipientNumber",  oTransactionSummary.BankAccountNumber),

                    new KeyValuePair<string, string>("RecipientCountryID",   oTransactionSummary.RecipientCountryID),

                    new KeyValuePair<string, string>("RecipientEmail",  "N/A"),

                    new KeyValuePair<string, string>("DevicePlatform",  Settings.Default.DevicePlatform),

                    new KeyValuePair<string, string>("DeviceVersion",  Settings.Default.DeviceVersion),

                    new KeyValuePair<string, string>("SelraRiaAppVersion",  Settings.Default.AppVersion),                        

                    new KeyValuePair<string, string>("SelraRiaAppVersionName",  Settings.Default.AppBuild),

                    new KeyValuePair<string, string>("DeviceKey",  Settings.Default.DeviceKey),

                    new KeyValuePair<string, string>("DeviceToken",  Settings.Default.DeviceKey),                        

                    new KeyValuePair<string, string>("DeviceLanguage",  Settings.Default.DeviceLanguage),

                    new KeyValuePair<string, string>("DeviceID",  Settings.Default.DeviceID),

                    new KeyValuePair<string, string>("RequestData",  JsonData),

                    new KeyValuePair<string, string>("UserToken" ,  Settings.Default.UserToken),

                    new KeyValuePair<string, string>("SessionToken" ,  Settings.Default.UserToken)                          
                });

                var response = await oHttpClient.PostAsync("SendMoney", content);

                if (response.IsSuccessStatusCode)
                {

                    var JsonData1 = await response.Content.ReadAsStringAsync();

                    dynamic JsonDe =  JsonConvert.DeserializeObject(JsonData1);

                    // An HTTP success alone is not enough: the envelope's ResponseStatus must
                    // equal "success".
                    if (JsonDe.ResponseStatus == "success")
                    {

                        // Integrated banks get the immediate-notification text, and others get the
                        // five-hour one.
                        if (oTransactionSummary.isBankIntegrated)
                        {
                            Settings.Default.ShowSuccess(AppResources.imediatenotification);
                        }
                        else
                        {
                            Settings.Default.ShowSuccess(AppResources.fivehournotification);
                        }

                        return;

                    }

                    else
                    {
                       
                        // Unlike the HTTP failure branch, this one shows the server's
                        // ResponseError and does not pop the page, so the user stays on it.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        string ErrorMessage = JsonDe.ResponseError;

                        Device.BeginInvokeOnMainThread(async () => {

                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            } catch (Exception Ex) { }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                        });


                    }

                }
                else
                {

                    // Same handling as a failed status in setupNGOSelraRiaMerchant: generic error,
                    // then the page is popped.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () => {

                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        } catch (Exception Ex) { }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                        await Navigation.PopAsync();

                    });

                }

            }
            catch (Exception ex)
            {

                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                } catch (Exception Ex) { }

                // Covers network, parsing and dynamic-binding failures alike, and shows only the
                // exception message.
                Settings.Default.ShowError(ex.Message);

            }

        }
    }
}
