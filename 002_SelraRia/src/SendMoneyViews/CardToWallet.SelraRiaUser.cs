/*
 * Runs the card-to-wallet send flow in two stages that share the page's oTransactionSummary,
 * oQuoteCalculation and oPageLoader fields. setupSelraRiaUser posts to User/GetAccounts, stores
 * the returned friends on Settings.Default, and opens a friend picker. Its Disappearing handler
 * copies the chosen friend into the summary and opens a summary popup. That popup's own handler
 * calls goPaySelraRiaUser, which posts the transfer to AppTransactions/PaySelraRiaUser. Each
 * network call shows the loader popup first and removes it on every failure path before showing an
 * ErrorMessagePopup.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;



namespace SelraRia.SendMoneyViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardToWallet : ContentPage
{

        /// <summary>
        /// Posts the confirmed transfer to PaySelraRiaUser. It is async void, so callers cannot
        /// await it or see its exceptions; every failure has to be handled inside, and the outer
        /// catch reports any throw through ShowError.
        /// </summary>
        private async void goPaySelraRiaUser()
        {
            try
            {

                // The loader goes up before any request work, so the catch below may need to
                // remove it if a later step throws.
                await Navigation.PushPopupAsync(oPageLoader);

                // The trailing slash matters: with it, the relative "PaySelraRiaUser" resolves to
                // ApiUrl + "AppTransactions/PaySelraRiaUser". Without it, Uri resolution would
                // replace the "AppTransactions" segment instead.
                string strBaseURL = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                // A response body larger than 256000 bytes makes HttpClient throw rather than
                // truncate, and the outer catch reports that throw.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(strBaseURL);

                // The transfer fields are built here for the JSON RequestData payload.
                // double.Parse on Fees throws a FormatException for a non-numeric fee string, and
                // that exception is caught by the outer catch. ExchangeRate is the only amount
                // given an explicit ToString before serialization.
                var dictionary = new Dictionary<string, dynamic>()
                {
                    {"AmountToSend",Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
                    {"AmountToDeduct",Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
                    {"Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },
                    {"ExchangeRate",Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() },
                    {"RecipientID",oTransactionSummary.RecipientID },
                    {"PaymentReference",oTransactionSummary.PaymentReference },
                    {"RecipientName",oTransactionSummary.BeneficiaryName },
                    {"RecipientNumber",oTransactionSummary.BeneficiaryNumber },
                    {"RecipientCountryID",oTransactionSummary.RecipientCountryID },
                    {"RecipientEmail",oTransactionSummary.RecipientEmail },
                    {"NotificationID","" },
                    {"SendMoneyOrderID","" },
                    {"CurrentAccount","Card" },
                };

                // The JSON form of the transfer is one field of the form post, and the same values
                // are repeated below as separate form fields.
                string jsonSerialized = JsonConvert.SerializeObject(dictionary);


                // The form carries the transfer fields, device details, RequestData and tokens.
                // DeviceKey fills both DeviceKey and DeviceToken, and UserToken fills both
                // UserToken and SessionToken.
                System.Collections.Generic.KeyValuePair<string, string>[] keyValues = new System.Collections.Generic.KeyValuePair<string, string>[]{
                            new System.Collections.Generic.KeyValuePair<string, string>("SendMoneyOrderID",""),
                            new System.Collections.Generic.KeyValuePair<string, string>("NotificationID",""),
                            new System.Collections.Generic.KeyValuePair<string, string>("AmountToSend",Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                            new System.Collections.Generic.KeyValuePair<string, string>("AmountToDeduct",Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                            new System.Collections.Generic.KeyValuePair<string, string>("Fee",Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                            new System.Collections.Generic.KeyValuePair<string, string>("ExchangeRate",Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                            new System.Collections.Generic.KeyValuePair<string, string>("RecipientID",oTransactionSummary.RecipientID),
                            new System.Collections.Generic.KeyValuePair<string, string>("PaymentReference",oTransactionSummary.PaymentReference),
                            new System.Collections.Generic.KeyValuePair<string, string>("RecipientName",oTransactionSummary.BeneficiaryName),
                            new System.Collections.Generic.KeyValuePair<string, string>("RecipientNumber",oTransactionSummary.BeneficiaryNumber),
                            new System.Collections.Generic.KeyValuePair<string, string>("RecipientCountryID",oTransactionSummary.RecipientCountryID),
                            new System.Collections.Generic.KeyValuePair<string, string>("RecipientEmail",oTransactionSummary.RecipientEmail),
                            new System.Collections.Generic.KeyValuePair<string, string>("DevicePlatform",Settings.Default.DevicePlatform),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceVersion",Settings.Default.DeviceVersion),
                            new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                            new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                            new System.Collections.Generic.KeyValuePair<string, string>("RequestData",jsonSerialized),
                            new System.Collections.Generic.KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                            new System.Collections.Generic.KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken),
                            };
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(keyValues);
                // Posted as application/x-www-form-urlencoded. A network failure throws here and
                // lands in the outer catch.
                HttpResponseMessage response = await client.PostAsync("PaySelraRiaUser", formContent);
                if (response.IsSuccessStatusCode)
                {

                    // The body is parsed as untyped JSON, so ResponseStatus and ResponseError are
                    // looked up by name at run time.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    // An HTTP 2xx alone is not success; the server must also report ResponseStatus
                    // "success".
                    if (JsonDe.ResponseStatus == "success")
                    {
                        // The success branch shows a message and does not remove the loader
                        // itself.
                        Settings.Default.ShowSuccess(Resx.AppResources.ABeneficiaryMailHasBeenSent);
                    }
                    else
                    {
                        // The loader is removed first, so the popup stack no longer holds it when
                        // the error popup is queued.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        // On an application-level failure, the server's own ResponseError text is
                        // shown to the user.
                        string ErrorMessage = JsonDe.ResponseError;
						// The popup work is queued to the UI thread, and this method returns
						// without waiting for it. Popup failures inside this lambda are not caught
						// by the method's try/catch.
						Device.BeginInvokeOnMainThread(async () =>
						{
							// Clearing all popups first means the error popup appears alone, even
							// if a summary or other popup is still open.
							try { await Navigation.PopAllPopupAsync(); } catch (Exception) { }
							await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
						});
                    }
                }
                else
                {
                    // A non-2xx status gets a generic message, since the body is not read on this
                    // path.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    
                    
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try { await Navigation.PopAllPopupAsync(); } catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
						// Only the HTTP-failure path leaves the page after showing the error; the
						// application-failure path above stays on it.
						await Navigation.PopAsync();
                    });
                    
                }

            }
            catch (Exception ex)
            {
                // The removal is guarded because the loader may already be gone, for example when
                // a throw happens after one of the error branches removed it.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Loads the user's accounts and friends, then chains two popups: friend picker, then
        /// summary, then payment. Like goPaySelraRiaUser it is async void and catches its own
        /// exceptions.
        /// </summary>
        private async void setupSelraRiaUser()
        {
            try
            {


                // The loader stays up until accounts are loaded or a failure branch removes it.
                await Navigation.PushPopupAsync(oPageLoader);
                // Resolves to ApiUrl + "User/GetAccounts" for the same trailing-slash reason as in
                // goPaySelraRiaUser.
                string strBaseURL = Settings.Default.ApiUrl + "User/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(strBaseURL);
                // GetAccounts needs no transfer data, so RequestData is sent as an empty string.
                string strRequestData = "";

                System.Collections.Generic.KeyValuePair<string, string>[] keyValues = new System.Collections.Generic.KeyValuePair<string, string>[]{
                            new System.Collections.Generic.KeyValuePair<string, string>("DevicePlatform",Settings.Default.DevicePlatform),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceVersion",Settings.Default.DeviceVersion),
                            new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                            new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                            new System.Collections.Generic.KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                            new System.Collections.Generic.KeyValuePair<string, string>("RequestData",strRequestData),
                            new System.Collections.Generic.KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                            new System.Collections.Generic.KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken),
                            };
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(keyValues);
                HttpResponseMessage response = await client.PostAsync("GetAccounts", formContent);
                if (response.IsSuccessStatusCode)
                {

                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    // Unlike the payment call, a server-reported failure here shows the generic
                    // message, not ResponseError.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        // The friends list is stored on the shared settings object, presumably for
                        // SelraRiaFriendsPopup to read, before that popup is opened.
                        Settings.Default.UserFriends = JsonDe.Friends;

                        // AppShowReference stays false unless a friend is picked, and is switched
                        // to true only just before the summary popup is pushed.
                        Settings.Default.AppShowReference = false;
                        // The summary popup is created and wired now but shown only from the
                        // friend picker's handler, so a dismissed picker never opens it.
                        SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
						// The payment runs only when the summary popup closes with a
						// BindingContext whose string form is "Continue". Any other close ends the
						// flow without a request.
						oSummaryPopup.Disappearing += async (sender2, e2) =>
						{

							if (oSummaryPopup.BindingContext.ToString() == "Continue")
							{
								goPaySelraRiaUser();
							}

						};
						// The loader comes down before the picker opens, so the two popups are
						// never stacked.
						await Navigation.RemovePopupPageAsync(oPageLoader);
						// The picker is handed oTransactionSummary, and the summary popup receives
						// the same object after a friend is selected.
						SelraRiaFriendsPopup oSelraRiaFriendsPopup  = new SelraRiaFriendsPopup(oTransactionSummary);
						oSelraRiaFriendsPopup.Disappearing += async (sender2, e2) =>
						{
							// A null BindingContext means the picker closed without a choice, and
							// nothing further happens.
							if (oSelraRiaFriendsPopup.BindingContext != null)
							{
								// The picker's fields map onto the summary: Extra1 to RecipientID,
								// Title to name, Description to number, Extra4 to country. For
								// Title "X" and Description "123", TypeDetails becomes "X : 123".
								ListItems oItem = (ListItems)oSelraRiaFriendsPopup.BindingContext;
								oTransactionSummary.RecipientID = oItem.Extra1;
								oTransactionSummary.BeneficiaryName = oItem.Title;
								oTransactionSummary.BeneficiaryNumber = oItem.Description;
								oTransactionSummary.RecipientCountryID = oItem.Extra4;
								// A wallet friend has no email, and the reference is fixed to
								// "N/A". Both values travel unchanged into the payment request.
								oTransactionSummary.RecipientEmail = "";
								oTransactionSummary.PaymentReference = "N/A";
								oTransactionSummary.TypeDetails = oItem.Title + " : " + oItem.Description;
								// The summary popup is given the updated summary just before it is
								// displayed.
								oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                Settings.Default.AppShowReference = true;
								await Navigation.PushPopupAsync(oSummaryPopup);
							}
						};

						// This is the last awaited step. The rest of the flow runs later in the
						// Disappearing handlers, after this method has returned.
						await Navigation.PushPopupAsync(oSelraRiaFriendsPopup);

                    }
                    else
                    {
						// The loader is removed before the error popup is queued, matching the
						// other failure paths.
						await Navigation.RemovePopupPageAsync(oPageLoader);
						string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                        
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try { await Navigation.PopAllPopupAsync(); } catch (Exception) { }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                        
                    }
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    
                    
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // As on the other error paths, a failure in PopAllPopupAsync is
                        // swallowed so the error popup still appears.
                        try { await Navigation.PopAllPopupAsync(); } catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });
                    
                }

            }
            catch (Exception ex)
            {
                // Guarded for the same reason as in goPaySelraRiaUser: an earlier branch may
                // already have removed the loader before the throw.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }


    }
}
