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
        void goPaySelraRiaReload(int iReloadType)
        {
            postReload("ReloadByDeposit", () => new Dictionary<string, object>()
            {
                { "DepositType", iReloadType == 1 ? "EFT" : iReloadType == 2 ? "Retailer" : "Agent" },
                { "AmountToRecharge", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving)) },
                { "AmountToDeduct", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)) },
                { "Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },
                { "ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() },
                { "CurrentAccount", Settings.Default.CurrentAccount }
            });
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
        void goMobileMoney()
        {
            postReload("ReloadByMobileMoney", () => new Dictionary<string, object>()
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
            });
        }

        /// <summary>
        /// Posts a reload to AppTransactions/<paramref name="sAction"/> behind the loader: on
        /// success the account is reloaded, otherwise the server's answer is shown, and on an
        /// HTTP failure the page is left. The request is built behind the loader too, so an amount
        /// that does not parse is shown as an error.
        /// </summary>
        async void postReload(string sAction, Func<Dictionary<string, object>> JsonRequest)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string urlWS = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(urlWS);

                var response = await client.PostAsync(sAction, Settings.Default.Envelope(JsonConvert.SerializeObject(JsonRequest())));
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
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
