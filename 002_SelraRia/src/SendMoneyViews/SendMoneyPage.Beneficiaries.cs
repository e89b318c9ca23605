/*
 * Loads the user's saved money-transfer beneficiaries from the server, stores them in shared
 * settings, and lets the user pick one or add a new one. getSendMoneyBeneficiaries shows the
 * oPageLoader popup and posts device and token fields to the MoneyTransferBeneficiaries endpoint.
 * It then parses the reply into Settings.Default.SendMoneyBeneficiaries. A non-empty list opens
 * SendMoneyBenListPopup, whose BindingContext on closing decides the next step. An empty list goes
 * straight to newBeneficiary. A non-success status shows an error popup and leaves the page, while
 * an exception shows the message through Settings.Default.ShowError.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using PayPal.Forms.Abstractions;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        async private void getSendMoneyBeneficiaries()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                string baseUri = Settings.Default.ApiUrl + "AppTransactions/";
                System.Net.Http.HttpClient myHttpClient = new System.Net.Http.HttpClient();
                myHttpClient.MaxResponseContentBufferSize = 256000;
                myHttpClient.BaseAddress = new Uri(baseUri);
				// RequestData carries an empty JSON object, because this call needs no parameters
				// beyond the device and token fields.
				string acw = JsonConvert.SerializeObject(new Dictionary<string, object>());
				var content = new FormUrlEncodedContent(new[]
				{
					new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
					new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
					new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
					new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
					new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
					new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
					new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
					new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
					new KeyValuePair<string, string>("RequestData", acw),
					new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
					new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
				});
                HttpResponseMessage response = await myHttpClient.PostAsync("MoneyTransferBeneficiaries", content);
                if (response.IsSuccessStatusCode)
                {
					dynamic apRequest = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

					// ResponseData is itself a JSON string inside the outer JSON reply, so it is
					// deserialized a second time. The dynamic result's Count is read below.
					Settings.Default.SendMoneyBeneficiaries = JsonConvert.DeserializeObject((string)apRequest.ResponseData);

					// The loader is removed before branching, so the list popup or the
					// new-beneficiary flow is not opened beneath it.
					await Navigation.RemovePopupPageAsync(oPageLoader);
                    if ((Settings.Default.SendMoneyBeneficiaries.Count > 0))
                    {
                        SendMoneyBenListPopup SendMoneyPage = new SendMoneyBenListPopup(oTransactionSummary);
                        // The popup reports its result through BindingContext. Null means it
                        // closed without a choice, and the page pops itself. The string "new"
                        // starts a new beneficiary. Anything else is cast to ListItems as the
                        // chosen beneficiary.
                        SendMoneyPage.Disappearing += async (sender2, e2) =>
                        {
                            if (SendMoneyPage.BindingContext == null)
                            {
                                await Navigation.PopAsync();
                                return;
                            }   
                            if (SendMoneyPage.BindingContext.ToString() == "new")
                            {
                                isBeneficiarySelected = false;
                                newBeneficiary();
                            }
                            else 
                            {
                                ListItems ci = (ListItems)SendMoneyPage.BindingContext;
                                // The label takes the first name from
                                // Settings.Default.sendMoneyData and the country from
                                // oTransactionSummary, not from the selected item ci.
                                btnOption.Text = AppResources.SendTo +
                                    Settings.Default.sendMoneyData.beneficiary.firstname + AppResources.InLocation + oTransactionSummary.Country;
                                isBeneficiarySelected = true;
                                // Payers are loaded for the summary's country together with the
                                // selected item's PayerId.
                                getSendMoneyPayers(oTransactionSummary.CountryID, ci.PayerId);
                            }
                            
                        };

                        await Navigation.PushPopupAsync(SendMoneyPage);
                    }
                    else
                    {
                        newBeneficiary();
                    }
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // The UI work runs on the main thread. Closing any open popups may throw, and
                    // that error is ignored so the error popup still appears before the page pops.
                    Device.BeginInvokeOnMainThread(async () => 
                    { 
                        try
                        { 
                            await Navigation.PopAllPopupAsync(); 
                        }
                        catch (System.Exception) 
                        { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                    
                }
            }
            catch (Exception exce)
            {
                // Failures here remove the loader popup if it is still shown, then show the
                // message.
                try
                {
                    // The loader may already have been removed before the exception, so a failure
                    // to remove it is swallowed.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (System.Exception)
                { }
                Settings.Default.ShowError(exce.Message);
            }
        }
    }
}
