/*
 * Sends a card-funded money transfer to the transaction API and shows the result to the user.
 * goSendMoneyCard reads the amounts from oTransactionSummary and oQuoteCalculation and the user,
 * device and token values from Settings.Default. It posts them as a form to
 * AppTransactions/SendMoney while the oPageLoader popup is shown. It then shows either a success
 * notice or an error popup: the server's message when the API reports failure, or a generic
 * message when the HTTP call fails.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class CardToWallet : ContentPage
    {   
        /// <summary>
        /// Declared async void, so callers cannot await it; every failure must be handled inside,
        /// which is why the whole body sits in one try block.
        /// </summary>
        private async void goSendMoneyCard()
        { 
            try
            {
                // The loader popup stays up while the request runs, and each failure path below
                // removes it before showing an error.
                await Navigation.PushPopupAsync(oPageLoader, true);
                // The base address ends in a slash, so the relative "SendMoney" in PostAsync
                // resolves to AppTransactions/SendMoney rather than replacing the last segment.
                string BaseAddress_ = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                // A response body over 256000 bytes makes the read throw, and that exception ends
                // in the outer catch.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BaseAddress_);


                // Fees is held as a string and parsed with double.Parse, so a non-numeric fee
                // throws here, before any request is sent. The card number is a fixed prefix
                // joined to the user's stored last four digits.
                Dictionary<string, object> RequestData_ = new Dictionary<string, object>() {
                    {"AmountToSend",Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving)},
                    {"AmountToDeduct",Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending)},
                    {"Fee",Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees))},
                    {"Type","3"},
                    {"CardNumber","4035 0000 0000 "+Settings.Default.UserDetails.SelraRiaCardFourDigit},
                    { "RecipientEmail",Settings.Default.UserDetails.Email },
                    { "CardID",Settings.Default.UserDetails.SelraRiaCardClientID },
                    { "CurrentAccount","Card" },

                    {"ExchangeRate",Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() }};
                // The dictionary is sent as one JSON string inside the RequestData form field,
                // alongside the flat fields below.
                string JsonSendParams = JsonConvert.SerializeObject(RequestData_);
                var content_ = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("AmountToSend",Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
            new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
            new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
            new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
            new KeyValuePair<string, string>("PaymentReference",oTransactionSummary.PaymentReference),
            new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
            new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
            new KeyValuePair<string, string>("RecipientCountryID",oTransactionSummary.RecipientCountryID),
            new KeyValuePair<string, string>("RecipientEmail","N/A"),
            new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
             new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
            new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
             new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
            new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
            new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
            new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
            new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
            new KeyValuePair<string, string>("RequestData", JsonSendParams),
            new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
            new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                    });
                // Only the HTTP status decides the outer branch; a 2xx reply can still carry a
                // failed ResponseStatus.
                var oHttpResponse = await client.PostAsync("SendMoney", content_);
                if (oHttpResponse.IsSuccessStatusCode)
                {
                    // Parsed as dynamic, so a reply without ResponseStatus or ResponseError fails
                    // at run time and goes to the outer catch.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await oHttpResponse.Content.ReadAsStringAsync());
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.imediatenotification);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = (string)JsonDe.ResponseError;
                        // The popup work is sent to the UI thread because code after an await may
                        // resume on another thread.
                        Device.BeginInvokeOnMainThread(async () => {
                            try
                            {
                                // Left in an empty catch so that an empty or already-changed popup
                                // stack cannot stop the error popup from showing.
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            {
                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });
                    }



                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () => {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        // This branch, unlike the API-error branch, also pops the current page
                        // after showing the error, returning the user to the previous page.
                        await Navigation.PopAsync();
                    });

                }

            }
            catch (Exception ex)
            {
                // The loader may already be gone, for example if a failure path above removed it,
                // so any error here is ignored and ShowError still runs.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }


    }
}
