/*
 * Sends a mobile money charge for the current sale to the Integration/PayNowSync API endpoint and
 * updates the sales screen from the reply. A loader popup is shown before the request and closed
 * on every outcome. On a "Success" reply, a receipt is printed and the basket counters and labels
 * are reset. Otherwise an error popup is shown; after an HTTP failure or an exception, the page
 * itself is also popped. The method reads and writes page state shared across the partial class:
 * oPageLoader, oTransactionSummary and the basket amount fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
    public partial class SalesPage : ContentPage
    {
        /// <summary>
        /// Being async void, callers cannot await or observe failures, so every exception is
        /// handled inside and reported through popups.
        /// </summary>
        private async void goRequestMobileMoneyPay(string strTelephone, string amount)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string webAPI = Settings.Default.ApiUrl + "Integration/";

                var client = new HttpClient();

                // Response bodies over 256000 bytes make the read fail, which lands in the outer
                // catch.
                client.MaxResponseContentBufferSize = 256000;
                // The trailing slash after "Integration" matters: the relative "PayNowSync" then
                // resolves to ApiUrl + "Integration/PayNowSync" instead of replacing the last
                // segment.
                client.BaseAddress = new Uri(webAPI);

                var requestDetails = new Dictionary<string, object>();
                requestDetails.Add("Telephone", strTelephone);
                requestDetails.Add("Reference", "SelraRia POS");
                requestDetails.Add("Amount", amount);

                string extMerchantId = Settings.Default.UserProfile.UserDetails.MerchantID;
                string extMerchantPassword = Settings.Default.UserProfile.UserDetails.MerchantPassword;

                // The posted JSON nests the telephone, reference and amount under RequestData,
                // beside the token, merchant credentials and PayType.
                var dataItem = new Dictionary<string, object>();

                var data = new Dictionary<string, string>();
                data.Add("Telephone", strTelephone);
                data.Add("Reference", "SelraRia POS");
                data.Add("Amount", amount);
                dataItem.Add("RequestData", data);

                dataItem.Add("UserToken", Settings.Default.UserToken);
                dataItem.Add("MerchantID", extMerchantId);
                dataItem.Add("MerchantPassword", extMerchantPassword);

                // PayType is picked by a case-insensitive substring test on the transaction type;
                // for example "MPESA" gives "2" and "Orange Money" gives "3". If neither matches,
                // no PayType key is sent.
                if (oTransactionSummary.Type.ToLower().Contains("mpesa"))
                {
                    dataItem.Add("PayType", "2");
                }

                if (oTransactionSummary.Type.ToLower().Contains("orange"))
                {
                    dataItem.Add("PayType", "3");
                }

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var contentt = new StringContent(JsonConvert.SerializeObject(dataItem));
                contentt.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // The await below can last up to ten minutes before the timeout throws, and that
                // exception is handled by the outer catch.
                client.Timeout = TimeSpan.FromMinutes(10);
                var response = await client.PostAsync("PayNowSync", contentt);
                if (response.IsSuccessStatusCode)
                {
                    var jsonString = await response.Content.ReadAsStringAsync();
                    // The reply is read dynamically; the status comparison with "Success" is exact
                    // and case-sensitive.
                    dynamic transactionData = JsonConvert.DeserializeObject(jsonString);
                    if (transactionData.ResponseStatus == "Success")
                    {
                        string ReferenceNumber = transactionData.ResponseData;
                        BindingContext = "Success";
                        try
                        {
                            // The empty catch lets receipt printing and the reset go ahead even if
                            // closing the popups fails.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        printreceipt("SelraRia", "");

                        // After the reset, the labels read "0.00", "Basket [ 0 ]" and "Charge -
                        // 0.00".
                        dblItems = 0;
                        dblTotalAmount = 0;
                        dblAmount = 0;
                        strAmount = "";
                        lblAmount.Text = dblAmount.ToString("N2");
                        btnOption.Text = string.Format("Basket [ {0} ]", dblItems);
                        btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
                    }
                    else
                    {
                        string ErrorMessage = transactionData.ResponseError;
                        // The popup work is marshalled to the main thread; on this business-error
                        // path SalesPage stays open.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {
                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    // For a non-success HTTP status, a localized generic message replaces any
                    // server text, and SalesPage is popped after the popup appears.
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception exmessage)
            {
                // The loader is removed explicitly here, before the exception's own message is
                // shown and the page is popped.
                await Navigation.RemovePopupPageAsync(oPageLoader);
                var ErrorMessage = exmessage.Message;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Navigation.PopAllPopupAsync();
                    }
                    catch (Exception)
                    {
                    }
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    await Navigation.PopAsync();
                });
            }
        }
    }
}
