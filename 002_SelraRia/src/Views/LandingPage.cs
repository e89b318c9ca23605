/*
 * Runs the landing page's purchase flows by chaining a loader popup, a selection popup and
 * follow-up popups. Two methods post the device and user details as form fields to endpoints under
 * the API's "Settings/" path, store the decoded product list in the shared settings object, and on
 * a "success" status open a list popup. That popup's Disappearing handler copies the chosen item
 * into the shared transaction summary and continues the purchase. Failures end in an error popup,
 * and an HTTP failure also pops this page. The mobile money path chains a bank list, a payment
 * popup and a summary popup, all writing into the same summary object.
 */
using System;
using System.Collections.Generic;
using SelraRia.CardViews;
using SelraRia.Helpers;
using SelraRia.ProductViews;
using SelraRia.Resx;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// Transaction state shared by every flow on this page. It starts as null, and
        /// goGetSelraRiaProductList replaces it with a fresh instance, so details collected earlier
        /// are lost when that method starts. goGetProducts reads NetworkID from it; if it is still
        /// null there, the NullReferenceException lands in that method's outer catch.
        /// </summary>
        SelraRia.DataModel.TransactionSummary oTransactionSummary = null;

        /// <summary>
        /// Fetches the card product list, lets the user pick one, and hands off to
        /// goBuySelraRiaCard. Being async void, callers cannot await it, and exceptions are handled
        /// only by its own catch blocks.
        /// </summary>
        private async void goGetSelraRiaProductList()
        {

            try
            {
                oTransactionSummary = new DataModel.TransactionSummary();

                // The loader stays up across the request and is removed on every exit path below.
                await Navigation.PushPopupAsync(oPageLoader, true);

                string BaseUrl = Settings.Default.ApiUrl + "Settings/";

                var oSettings = SelraRia.Helpers.Settings.Default;
                // A new client is created per call, and responses over 256000 bytes fail to
                // buffer. That failure throws and ends in the outer catch, which shows the
                // exception message.
                var client = new System.Net.Http.HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BaseUrl);

                Dictionary<string, object> MainRequestDictionary = new Dictionary<string, object>();

                // This endpoint takes no parameters, so RequestData is sent as an empty string
                // rather than a JSON object.
                string NewRequestJsonString1 = "";

                // The same eleven form fields go to both endpoints. DeviceToken carries the
                // DeviceKey value, and SessionToken carries the UserToken value.
                var request = new System.Net.Http.FormUrlEncodedContent(new[]
                    {
                        new System.Collections.Generic.KeyValuePair<string, string>("DevicePlatform", oSettings.DevicePlatform),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceVersion", oSettings.DeviceVersion),
                        new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersion", oSettings.AppVersion),
                        new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersionName", oSettings.AppBuild),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceKey", oSettings.DeviceKey),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceToken", oSettings.DeviceKey),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceLanguage", oSettings.DeviceLanguage),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceID", oSettings.DeviceID),
                        new System.Collections.Generic.KeyValuePair<string, string>("RequestData", NewRequestJsonString1),
                        new System.Collections.Generic.KeyValuePair<string, string>("UserToken", oSettings.UserToken),
                        new System.Collections.Generic.KeyValuePair<string, string>("SessionToken", oSettings.UserToken),
                     });

                System.Net.Http.HttpResponseMessage response = await client.PostAsync("GetProducts", request);

                if (response.IsSuccessStatusCode)
                {

                    var content = await response.Content.ReadAsStringAsync();

                    dynamic JsonDe = JsonConvert.DeserializeObject(content);

                    // The loader is removed before ResponseStatus is checked, so both the success
                    // and error branches start with it already gone.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ResponseData = JsonDe.ResponseData;

                    // ResponseData is a JSON string nested inside the outer JSON, so it is decoded
                    // a second time. This runs before the status check, so the stored list is
                    // replaced even when the status is not "success".
                    oSettings.SelraRiaProductList = JsonConvert.DeserializeObject(ResponseData);

                    // The dynamic comparison needs an exact, case-sensitive "success"; any other
                    // value is treated as an error.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        var oSelraRiaCardProductList = new SelraRiaCardProductList(oTransactionSummary);

                        // The handler treats a non-null BindingContext on the closing popup as the
                        // chosen ListItems. Closing with no selection leaves it null, and the flow
                        // stops there.
                        oSelraRiaCardProductList.Disappearing += async (sender2, e2) =>
                        {
                            if (oSelraRiaCardProductList.BindingContext != null)
                            {
                                ListItems oListItem = (ListItems)oSelraRiaCardProductList.BindingContext;
                                oTransactionSummary.ProductName = oListItem.Title;
                                // Extra1 of the chosen list item carries the product identifier.
                                oTransactionSummary.ProductID = oListItem.Extra1;
                                oTransactionSummary.ProductLogo = oListItem.ImageURL;
                                goBuySelraRiaCard();
                            }
                        };

                        await Navigation.PushPopupAsync(oSelraRiaCardProductList, true);

                    }
                    else
                    {

                        try
                        {
                            // The loader was already removed above, so any exception from this
                            // second removal is swallowed to keep the error popup reachable.
                            await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        }
                        catch (Exception ex)
                        {

                        }

                        string ErrorMessage = JsonDe.ResponseError;

                        // The navigation calls are marshalled to the UI thread. Clearing all
                        // popups first leaves the error popup as the only one shown.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception ex)
                            {
                            }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                        });
                    }
                }
                else
                {
                    // A non-success HTTP status skips JSON parsing entirely and shows a generic
                    // localized message instead of a server-supplied one.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;


                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ex)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        // After the error popup is pushed, this page itself is popped from the
                        // navigation stack, returning the user to the previous page.
                        await Navigation.PopAsync();
                    });

                }

            }
            catch (Exception ex)
            {
                // The failure may have happened before the loader was pushed or after it was
                // removed, so removal errors are ignored here.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {
                }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// Fetches the airtime products for oTransactionSummary.NetworkID, lets the user pick one,
        /// and continues with goBuyProduct. It follows the same loader, parse and error sequence as
        /// goGetSelraRiaProductList, but unlike that method it keeps the existing summary instead
        /// of creating a new one.
        /// </summary>
        private async void goGetProducts()
        {

            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);

                string BaseUrl = Settings.Default.ApiUrl + "Settings/";

                var oSettings = SelraRia.Helpers.Settings.Default;

                var client = new System.Net.Http.HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BaseUrl);

                Dictionary<string, object> RequestDictionary = new Dictionary<string, object>();
                // With a NetworkID of "5", for example, RequestData becomes {"NetworkID":"5"}, or
                // {"NetworkID":5} if the property is numeric.
                RequestDictionary.Add("NetworkID", oTransactionSummary.NetworkID);

                string NewRequestJsonString2 = JsonConvert.SerializeObject(RequestDictionary);

                var request = new System.Net.Http.FormUrlEncodedContent(new[]
                    {
                        new System.Collections.Generic.KeyValuePair<string, string>("DevicePlatform", oSettings.DevicePlatform),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceVersion", oSettings.DeviceVersion),
                        new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersion", oSettings.AppVersion),
                        new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersionName", oSettings.AppBuild),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceKey", oSettings.DeviceKey),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceToken", oSettings.DeviceKey),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceLanguage", oSettings.DeviceLanguage),
                        new System.Collections.Generic.KeyValuePair<string, string>("DeviceID", oSettings.DeviceID),
                        new System.Collections.Generic.KeyValuePair<string, string>("RequestData", NewRequestJsonString2),
                        new System.Collections.Generic.KeyValuePair<string, string>("UserToken", oSettings.UserToken),
                        new System.Collections.Generic.KeyValuePair<string, string>("SessionToken", oSettings.UserToken),
                });

                // Airtime products come from a separate endpoint. The result goes to ProductList,
                // not SelraRiaProductList, so the two lists do not overwrite each other.
                System.Net.Http.HttpResponseMessage response = await client.PostAsync("GetAirtimeProducts", request);

                if (response.IsSuccessStatusCode)
                {

                    var content = await response.Content.ReadAsStringAsync();

                    dynamic JsonDe = JsonConvert.DeserializeObject(content);

                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ResponseData = JsonDe.ResponseData;

                    // This replaces the stored list even when the status is not "success", as in
                    // the card flow.
                    oSettings.ProductList = JsonConvert.DeserializeObject(ResponseData);

                    if (JsonDe.ResponseStatus == "success")
                    {
                        var oNetworkProductListPopup = new NetworkProductListPopup(oTransactionSummary);


                        // This handler reads the popup's BindingContext in the same way as the
                        // card flow. A non-null value is the chosen ListItems, and its Title,
                        // Extra1 and ImageURL fill the product fields.
                        oNetworkProductListPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oNetworkProductListPopup.BindingContext != null)
                            {
                                ListItems oListItem = (ListItems)oNetworkProductListPopup.BindingContext;
                                oTransactionSummary.ProductName = oListItem.Title;
                                oTransactionSummary.ProductID = oListItem.Extra1;
                                oTransactionSummary.ProductLogo = oListItem.ImageURL;
                                goBuyProduct();
                            }
                        };

                        await Navigation.PushPopupAsync(oNetworkProductListPopup, true);

                    }
                    else
                    {

                        try
                        {
                            // Any exception from this repeat removal is swallowed so the error
                            // popup is still shown.
                            await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        }
                        catch (Exception ex)
                        {

                        }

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

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                        });
                    }
                }
                else
                {
                    // The generic message is shown and this page is popped, as in the card flow.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;


                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ex)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        await Navigation.PopAsync();
                    });

                }

            }
            catch (Exception ex)
            {
                try
                {
                    // Errors from removing the loader are ignored so that ShowError always runs.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {
                }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }




        /// <summary>
        /// Chains three popups for a mobile money payment: bank list, then payment details, then
        /// summary. Each step opens only if the previous popup closed with a non-null
        /// BindingContext. The try covers only building and pushing the first popup; exceptions
        /// inside the Disappearing handlers run later and are not caught here.
        /// </summary>
        private async void MobileMoney_Clicked()
        {
            try
            {
                MobileMoneyListPopup oMobileMoneyListPopup = new MobileMoneyListPopup(oTransactionSummary);

                oMobileMoneyListPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oMobileMoneyListPopup.BindingContext != null)
                    {
                        ListItems oListItem = (ListItems)oMobileMoneyListPopup.BindingContext;
                        oTransactionSummary.BankName = oListItem.Title;
                        oTransactionSummary.BankID = oListItem.Extra1;
                        // Type is set to the same title as BankName.
                        oTransactionSummary.Type = oListItem.Title;

                        // The summary object is passed in, and the code after this popup closes
                        // reads BeneficiaryName and BeneficiaryNumber from it, so those fields
                        // must be filled by the time it closes.
                        MobilePaymentPopup oMobilePaymentPopup = new MobilePaymentPopup(oTransactionSummary, false);

                        oMobilePaymentPopup.Disappearing += async (sender3, e3) =>
                        {
                            if (oMobilePaymentPopup.BindingContext != null)
                            {

                                // Description joins name and number with " : ". A beneficiary "X"
                                // with number "123", for example, gives "X : 123", which also
                                // becomes TypeDetails below.
                                ListItems ooListItems = new ListItems() { ImageURL = "", Title = oTransactionSummary.BeneficiaryName, Description = oTransactionSummary.BeneficiaryName + " : " + oTransactionSummary.BeneficiaryNumber, Extra1 = oTransactionSummary.BeneficiaryNumber, Extra2 = oTransactionSummary.BankID, Extra3 = "", Extra4 = "", Extra5 = "" };

                                // The page's own BindingContext is replaced with this beneficiary
                                // item, so any bindings on the page now point at it.
                                this.BindingContext = ooListItems;
                                oTransactionSummary.TypeDetails = ooListItems.Description;

                                SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                                // The summary is given to the popup both through the constructor
                                // and through the mTransactionSummary field.
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                await Navigation.PushPopupAsync(oSummaryPopup, true);

                            }
                        };

                        await Navigation.PushPopupAsync(oMobilePaymentPopup, true);
                    }
                };

                await Navigation.PushPopupAsync(oMobileMoneyListPopup, true);

            }
            catch (Exception ex)
            {
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
