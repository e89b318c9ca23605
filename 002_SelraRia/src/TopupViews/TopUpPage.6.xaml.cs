using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Xamarin.Forms;

namespace SelraRia.TopupViews
{
    public partial class TopUpPage : ContentPage
    {
        /// <summary>
        /// A top-up paid by a deposit outside the app: 1 by bank transfer (EFT), 2 in cash at a
        /// retail shop, 3 in cash at a SelraRia agent. The account is reloaded once the deposit is
        /// received; otherwise the server's answer is shown.
        /// </summary>
        async void goPaySelraRiaReload(int iReloadType)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string urlWS = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(urlWS);

                var JsonRequest = new Dictionary<string, object>()
                {
                    { "DepositType", iReloadType == 1 ? "EFT" : iReloadType == 2 ? "Retailer" : "Agent" },
                    { "AmountToRecharge", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving)) },
                    { "AmountToDeduct", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)) },
                    { "Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },
                    { "ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() },
                    { "CurrentAccount", Settings.Default.CurrentAccount }
                };

                var body = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", JsonConvert.SerializeObject(JsonRequest)),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                var response = await client.PostAsync("ReloadByDeposit", body);
                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.Youraccountisreloaded);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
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
                    await Navigation.RemovePopupPageAsync(oPageLoader);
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
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// A top-up paid in cash at a SelraRia agent.
        /// </summary>
        void goSelraRiaAgents()
        {
            goPaySelraRiaReload(3);
        }

        /// <summary>
        /// Reloads from the mobile money account chosen in MobileMoney_Clicked (operator in
        /// BankID/BankName, payer in BeneficiaryName/BeneficiaryNumber).
        /// </summary>
        async void goMobileMoney()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string urlWS = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(urlWS);

                var JsonRequest = new Dictionary<string, object>()
                {
                    { "AmountToRecharge", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving)) },
                    { "AmountToDeduct", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)) },
                    { "Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },
                    { "ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() },
                    { "AccountName", oTransactionSummary.BeneficiaryName },
                    { "PhoneNumber", oTransactionSummary.BeneficiaryNumber },
                    { "BankID", oTransactionSummary.BankID },
                    { "CountryID", oTransactionSummary.CountryID },
                    { "CurrentAccount", Settings.Default.CurrentAccount }
                };

                var body = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", JsonConvert.SerializeObject(JsonRequest)),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                var response = await client.PostAsync("ReloadByMobileMoney", body);
                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.Youraccountisreloaded);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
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
                    await Navigation.RemovePopupPageAsync(oPageLoader);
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
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
