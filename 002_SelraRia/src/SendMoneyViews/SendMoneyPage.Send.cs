/*
 * Submits a money transfer to the server and reports the outcome to the user. A loader popup is
 * shown first. The method then fills a request dictionary and overwrites the shared
 * `Settings.Default.sendMoneyData` object from the page's `oTransactionSummary`,
 * `oQuoteCalculation` and `isSwitchOne` values and the stored user profile. It serializes both to
 * JSON, nests them inside a form-encoded POST with device and token fields, and sends it to
 * `SendMoney`. A success reply shows a success message, while a server-reported error, a
 * non-success HTTP status or an exception each take down the loader and show an error.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Views;
using SelraRia.DataModel;
using SelraRia.Resx;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        /// <summary>
        /// Because this is `async void`, callers cannot await it or observe its exceptions, so
        /// every failure is handled inside the method.
        /// </summary>
        private async void goSendMoney()
        {

            try
            {
               // The loader is pushed before any work, and each error path below removes it again.
               await Navigation.PushPopupAsync(oPageLoader);
                string BaseAddress = Settings.Default.ApiUrl + "AppTransactions/";
                var httpClient = new HttpClient();
                // A response body larger than 256000 bytes makes the read fail, and that failure
                // reaches the outer catch.
                httpClient.MaxResponseContentBufferSize = 256000;
                // The trailing slash matters: "SendMoney" resolves to ApiUrl +
                // "AppTransactions/SendMoney". Without the slash, the last path segment would be
                // replaced instead.
                httpClient.BaseAddress = new Uri(BaseAddress);
                var nvc = new Dictionary<string, object>();

                // `AmountToSend` takes the receiving amount and `AmountToDeduct` the sending
                // amount.
                nvc.Add("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving));
                nvc.Add("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending));
                // `Fees` is a string. `double.Parse` uses the current culture, and a non-numeric
                // value throws into the catch below.
                nvc.Add("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)));


                // `sendMoneyData` is a single shared object that is changed in place on every
                // call. Any of its properties not assigned here keep whatever value they last had.
                Settings.Default.sendMoneyData.Language = "English";

                // The switch decides which side of the quote is fixed. The check that follows then
                // copies the matching amount: with the switch on, mode is DESTINATION_AMOUNT and
                // `amount` becomes the receiving amount.
                if (isSwitchOne)
                {
                    Settings.Default.sendMoneyData.mode = "DESTINATION_AMOUNT";
                }
                else
                {
                    Settings.Default.sendMoneyData.mode = "SOURCE_AMOUNT";
                }

                if (Settings.Default.sendMoneyData.mode == "SOURCE_AMOUNT")
                {
                    // The double is turned into a string and parsed back as a decimal in the same
                    // culture, so 100.5 becomes "100.5" and then 100.5m.
                    Settings.Default.sendMoneyData.amount = Decimal.Parse(oTransactionSummary.dblAmountSending.ToString());
                }
                else
                {
                    Settings.Default.sendMoneyData.amount = Decimal.Parse(oTransactionSummary.dblAmountReceiving.ToString());

                }

                Settings.Default.sendMoneyData.CurrentUserLoggedIn = Settings.Default.UserProfile.UserDetails.Username;
                Settings.Default.sendMoneyData.paylater = false;
                Settings.Default.sendMoneyData.purpose_of_remittance = "GIFT_AND_DONATION";
                Settings.Default.sendMoneyData.sender_currency = "USD";
                Settings.Default.sendMoneyData.transaction_type = "C2C";
                Settings.Default.sendMoneyData.userID = Settings.Default.UserProfile.UserDetails.Id;
                Settings.Default.sendMoneyData.username = Settings.Default.UserProfile.UserDetails.Username;
                Settings.Default.sendMoneyData.usertype = "SelraRia User";
                // A new sender object is created on each call, so sender fields never carry over
                // from an earlier transfer.
                Settings.Default.sendMoneyData.sender = new SendMoneyData.AppSender();
                Settings.Default.sendMoneyData.sender.address = "";
                Settings.Default.sendMoneyData.sender.city = "";
                Settings.Default.sendMoneyData.sender_country_iso = "COD";
                Settings.Default.sendMoneyData.sender.country_iso_code = "COD";
                Settings.Default.sendMoneyData.sender.country_of_birth_iso_code = "COD";
                Settings.Default.sendMoneyData.sender.date_of_birth = "";
                Settings.Default.sendMoneyData.sender.email = Settings.Default.UserProfile.UserDetails.Email;
                Settings.Default.sendMoneyData.sender.firstname = Settings.Default.UserProfile.UserDetails.FirstName;
                Settings.Default.sendMoneyData.sender.gender = "";
                Settings.Default.sendMoneyData.sender.id_delivery_date = "";
                Settings.Default.sendMoneyData.sender.id_number = "";
                Settings.Default.sendMoneyData.sender.id_type = "PASSPORT";
                Settings.Default.sendMoneyData.sender.lastname = Settings.Default.UserProfile.UserDetails.LastName;
                Settings.Default.sendMoneyData.sender.msisdn = Settings.Default.UserProfile.UserDetails.PhoneNumber;
                Settings.Default.sendMoneyData.sender.nationality_country_iso_code = "COD";
                Settings.Default.sendMoneyData.sender.occupation = "";
                Settings.Default.sendMoneyData.sender.postal_code = "";
   
                // All three checks test the same value, so at most one matches and `Add` cannot
                // hit a duplicate key. Any other `Type` leaves the "Type" key out entirely.
                if (oTransactionSummary.Type == "MobileWallet")
                {
                    nvc.Add("Type", "6");
                }
                if (oTransactionSummary.Type == "BankAccount")
                {
                    nvc.Add("Type", "7");
                }
                if (oTransactionSummary.Type == "CashPickup")
                {
                    nvc.Add("Type", "8");
                }
               nvc.Add("CurrentAccount", Settings.Default.CurrentAccount);
                nvc.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());
                // `params1` and `params2` are JSON strings that travel as single form fields,
                // RequestData and SendMoneyData.
                var params1 = JsonConvert.SerializeObject(nvc);



                var params2 = JsonConvert.SerializeObject(Settings.Default.sendMoneyData);





                // `FormUrlEncodedContent` percent-encodes every value, including the two embedded
                // JSON strings.
                var data = new FormUrlEncodedContent(new[]
                  {
                      new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                      new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                      new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                      new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                      new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
                    new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
                    new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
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
                      new KeyValuePair<string, string>("RequestData", params1),
                      new KeyValuePair<string, string>("SendMoneyData", params2),
                      new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                      new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),


        });


                // A non-success status does not throw; it is checked just below.
                HttpResponseMessage response = await httpClient.PostAsync("SendMoney", data);


                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync();
                    // `dynamic` defers member lookups such as `ResponseStatus` and `ResponseError`
                    // to run time.
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseString);

                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.SendMoneySpeed + oTransactionSummary.PaymentSpeed);
                        return;

                    }
                    else
                    {

                        // The loader is removed here, before the UI work is queued to the main
                        // thread.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        // Assigning to `string` converts the dynamic JSON value at run time.
                        string ErrorMessage = JsonDe.ResponseError;
                        Device.BeginInvokeOnMainThread(async () =>
                        {

                            // Failures from clearing the popup stack are swallowed so that the
                            // error popup is still pushed.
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
                    await Navigation.RemovePopupPageAsync(oPageLoader);


                    // A non-success HTTP status carries no server message, so a fixed localized
                    // text is shown instead.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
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
                        // Unlike the server-reported error path, this path also pops the page
                        // itself after showing the error.
                        await Navigation.PopAsync();

                    });
                }




            }
            catch (Exception ex)
            {

                // Parse failures, network errors and a missing JSON member all end here. The
                // loader popup is taken down before the error is shown.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                // The user sees the raw exception message.
                Settings.Default.ShowError(ex.Message);
            }


        }
    }
}
