/*
 * Handles a card payment for a sale and two carousel events on the sales page. goPayCreditCard
 * shows a loader popup and packs oTransactionSummary into a JSON payload. It sends that JSON with
 * device and user settings as a form post to ReloadCreditCardPOS, then branches on the returned
 * ResponseStatus and ResponseDesc. The outcome is a redirect page, a printed receipt with the
 * basket totals reset, or an error popup. The carousel handlers rebind AccountsList to list
 * whenever the carousel moves.
 */
using System;
using Xamarin.Forms;
using ImageCircle.Forms.Plugin.Abstractions;
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;
using Plugin.Iconize;
using Plugin.Share;
using ZXing.Net.Mobile.Forms;
using SelraRia.POSViews;
using SelraRia;
using Rg.Plugins.Popup.Extensions;
using SelraRia.TopupViews;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Collections.Generic;
using SelraRia.Views;
using System;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using System.Net.Http;
using SelraRia.POSViews;
using SelraRia.Resx;
namespace SelraRia.POSViews
{
    public partial class SalesPage : ContentPage
    {
        /// <summary>
        /// oTransactionSummary must be filled before this runs. Because the method is async void,
        /// every failure has to be handled inside it. A non-numeric amount string makes
        /// double.Parse throw, and the outer catch turns that into an error message.
        /// </summary>
        private async void goPayCreditCard()
        {
            try
            {
                // The loader goes up first, and each exit path below tries to take it down again.
                await Navigation.PushPopupAsync(oPageLoader);
               
     string url = SelraRia.Helpers.Settings.Default.ApiUrl + "AppTransactions/";

                var client =
new HttpClient();
 // Response bodies larger than 256000 bytes make the request fail, which lands in the outer catch.
 client.MaxResponseContentBufferSize =
256000;
 // The trailing slash in "AppTransactions/" matters. It makes the relative "ReloadCreditCardPOS"
 // resolve beneath it instead of replacing the last path segment.
 client.BaseAddress = new Uri(url);


 
                // Amounts pass through double.Parse, which follows the current culture, before
                // cleanNumber. An empty CardType is sent as "Unknown", but a null CardType is not
                // equal to "" and is passed through unchanged. cDate is plain concatenation, so
                // month "08" and year "27" give "0827".
                var payload = new Dictionary<string, object>
                {
                    { "AppName", "SelraRiaApp" },
                    { "Subject","SelraRia Credit Card Reload" },
                    {"vStoreNo",  "1"},
                    {"vCardHolderName",     oTransactionSummary.BankAccountName},
                    {"vEmail",     oTransactionSummary.RecipientEmail},
                    {"vTotalOrder",       SelraRia.Helpers.Settings.Default.cleanNumber( double.Parse(oTransactionSummary.AmountSending) )},
                    {"vPaymentType",     oTransactionSummary.PType },
                    {"cDate",     oTransactionSummary.ExpiryMonth + oTransactionSummary.ExpiryYear},
                    {"cardDisplay", oTransactionSummary.RedactedCardNumber},
                    {"cNumber",      oTransactionSummary.CardNumber},
                    {"vCellphoneNumber", "011 000 0000" },
                    {"vCVV",oTransactionSummary.Cvv},
                    {"CardType",oTransactionSummary.CardType == "" ? "Unknown" : oTransactionSummary.CardType},
                    {"vToken",    oTransactionSummary.CardNumber     },
                    { "AmountToRecharge", SelraRia.Helpers.Settings.Default.cleanNumber( double.Parse(oTransactionSummary.AmountReceiving) )},
                    {"Fee", SelraRia.Helpers.Settings.Default.cleanNumber( double.Parse (oTransactionSummary.Fees) )},
                    {"userLanguage",SelraRia.Helpers.Settings.Default.DeviceLanguage},
                    {"ZARAmount", "" }
                };

 // The whole payload travels as one JSON string in the RequestData form field, next to the device
 // and session fields.
 var json = JsonConvert.SerializeObject(payload);

var stringContent
 =
new
FormUrlEncodedContent(new[]
 {

 new KeyValuePair<string, string>("DevicePlatform",
 SelraRia.Helpers.Settings.Default.DevicePlatform

 ),

 new KeyValuePair<string, string>("DeviceVersion",

 SelraRia.Helpers.Settings.Default.DeviceVersion

 ),

 new KeyValuePair<string, string>("SelraRiaAppVersion",

 SelraRia.Helpers.Settings.Default.AppVersion

 ),

 new KeyValuePair<string, string>("SelraRiaAppVersionName",

 SelraRia.Helpers.Settings.Default.AppBuild

 ),

 new KeyValuePair<string, string>("DeviceKey",

 SelraRia.Helpers.Settings.Default.DeviceKey

 ),

 new KeyValuePair<string, string>("DeviceToken",

  SelraRia.Helpers.Settings.Default.DeviceKey

 ),

 new KeyValuePair<string, string>("DeviceLanguage",
 SelraRia.Helpers.Settings.Default.DeviceLanguage

 ),
 new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID   ),
 new KeyValuePair<string, string>("RequestData",  json),
 new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken),
 new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken),

 });
 // With the base address above, the request goes to ApiUrl +
 // "AppTransactions/ReloadCreditCardPOS".
 HttpResponseMessage oHttpResponseMessage = await client.PostAsync("ReloadCreditCardPOS", stringContent);
                
                // Any non-success HTTP status skips parsing and goes to the final else branch.
                if (oHttpResponseMessage.IsSuccessStatusCode) { 

var response = await oHttpResponseMessage.Content.ReadAsStringAsync();
                   // JsonDe is dynamic, so a missing ResponseStatus reads as null, fails the
                   // "success" comparison and falls to the error branch.
                   dynamic JsonDe = JsonConvert.DeserializeObject(response);
                 
                    if (JsonDe.ResponseStatus == "success")
                    {
                        // ResponseData holds a second, nested JSON string. When it is null, URL
                        // and TransactionID stay "".
                        string responseData = JsonDe.ResponseData;
                        string strURL = "";
                        string strTransactionID = "";

                        if(responseData != null)
                        {  
                            dynamic RespDe = JsonConvert.DeserializeObject(responseData);
                            strURL = RespDe.URL; 
                            strTransactionID = RespDe.TransactionID;
                        }
                            string strResponseDesc = JsonDe.ResponseDesc;

                        try
                        {
                            // Popups, including the loader, are cleared before any page is pushed,
                            // and failures here are ignored so the flow continues.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch(Exception e)
                        { }

                        // Only three ResponseDesc values are acted on. Any other value ends the
                        // method with the popups already cleared and no message shown.
                        if (strResponseDesc == "ThreeDSecureRedirectRequired")
                        {

                            // The URL and transaction ID from ResponseData are handed to the page
                            // that performs the redirect step.
                            CreditCardPaymentPage oCreditCardPaymentPage = new CreditCardPaymentPage(strURL, strTransactionID, "Pay with Credit Card");
                            // The handler is attached before the page is pushed. It runs when the
                            // page closes and only counts as paid when the page's BindingContext
                            // reads "success".
                            oCreditCardPaymentPage.Disappearing += async (sender2, e2) =>
                            {
                                if (oCreditCardPaymentPage.BindingContext.ToString() == "success") {
                                    SelraRia.Helpers.Settings.Default.ShowSuccess(AppResources.Youraccountisreloaded);
                                    printreceipt("Credit Card", oTransactionSummary.RedactedCardNumber);
                                }

                              };
                            // The page is pushed only after the Disappearing handler is attached,
                            // so closing it always reaches the check above.
                            await Navigation.PushAsync(oCreditCardPaymentPage);
                        }
                        else if (strResponseDesc == "Completed")
                        {
                            // The receipt is printed before the fields reset, so it is not built
                            // from zeroed totals. After the reset the labels read "0.00", "Basket
                            // [ 0 ]" and "Charge - 0.00".
                            printreceipt("Credit Card", oTransactionSummary.RedactedCardNumber);
                            SuccessMessagePopup epopup = new SuccessMessagePopup("Payment was successful");
                            await Navigation.PushPopupAsync(epopup);
                            dblItems = 0.00;
                            dblTotalAmount = 0.00;
                            dblAmount = 0.00;
                            strAmount = "";
                            lblAmount.Text = dblAmount.ToString("N2");
                            btnOption.Text = String.Format("Basket [ {0} ]", dblItems);
                            btnCharge.Text = String.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
                        }
                        else if (strResponseDesc == "Failed")
                        {

                            {
                                var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                                // Popup changes run on the main thread. Any leftover popups are
                                // cleared before the error popup is shown.
                                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => {
                                    try
                                    {
                                        await Navigation.PopAllPopupAsync();
                                    }
                                    catch (Exception e)
                                    { } await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                                });
                            }
                        }
                    }
                    else {
                        {
                            // On a non-success status, the loader is removed explicitly first, and
                            // the server's ResponseError text is shown as sent.
                            await Navigation.RemovePopupPageAsync(oPageLoader);
                            string ErrorMessage = JsonDe.ResponseError;
                            Xamarin.Forms.Device.BeginInvokeOnMainThread( async () => {
                                try
                                {
                                    await Navigation.PopAllPopupAsync();
                                }
                                catch(Exception e)
                                { }
                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                            } );
                        }
                    }
                }
                else {
 {
                        // On an HTTP failure, a fixed localized message replaces whatever the
                        // server returned.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        var ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch(Exception e)
                            { }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                            // Only this path also pops the current page off the navigation stack
                            // after showing the error.
                            await Navigation.PopAsync();

                        });
                    }                 
                   
                }
            }
            catch (Exception ex)
            {
                // Removing the loader is wrapped in its own try, so a loader that is already gone
                // cannot hide the original exception message.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// The ItemsSource is set to null and then back to list so the view rebuilds its rows even
        /// though the collection reference is unchanged. The null check skips the rebind when
        /// AccountsList is not set.
        /// </summary>
        void Handle_PositionSelected(object sender, CarouselView.FormsPlugin.Abstractions.PositionSelectedEventArgs e)
        {
            if (AccountsList != null)
            {
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
          }

        /// <summary>
        /// This does the same rebind as the position handler, so the list also refreshes on every
        /// scroll event.
        /// </summary>
        void Handle_Scrolled(object sender, CarouselView.FormsPlugin.Abstractions.ScrolledEventArgs e)
        {
            if (AccountsList != null)
            {
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
        }
    }
}
