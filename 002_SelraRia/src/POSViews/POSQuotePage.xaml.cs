/*
 * A Xamarin.Forms top-up quote screen: the user keys an amount on one side, either the USD top-up
 * or what they pay in their own currency, and the other side, the fee and the exchange rate are
 * worked out by QuoteCalculation. The constructor starts getExchangeRate, which posts device and
 * token fields to the Settings/GetExchangeRate endpoint behind a loader popup and stores the reply
 * in Settings.Default.ExchangeRateData. After a successful reply, PageEntry reads that stored rate
 * with the user profile to set up currencies. Keypad handlers keep the typed digits in strAmount,
 * turn them into dblAmount and call PageCalculate, which fills the labels and oTransactionSummary.
 * isSwitchOne selects which side is being typed.
 */
#pragma warning disable CS1998
using System;
using System.Collections.Generic;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppResources = SelraRia.Resx.AppResources;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSQuotePage : ContentPage
    {
        /// <summary>
        /// Typed digits read as hundredths, so "1234" means 12.34; empty means zero.
        /// </summary>
        private string strAmount = "";
        /// <summary>
        /// Numeric value of the amount on the side currently being typed, kept in step with
        /// strAmount.
        /// </summary>
        private double dblAmount;
        private QuoteCalculation oQuoteCalculation = new QuoteCalculation();
        private PageLoader oPageLoader = new PageLoader();
        private string sType = "";
        /// <summary>
        /// True while the top-up (USD) side is active, false while the pay side is; it picks the
        /// TransactionDirection in PageCalculate and which label the keypad handlers update.
        /// </summary>
        private bool isSwitchOne = true;
        /// <summary>
        /// Filled from the user profile in PageEntry; compared with "maxiDollar" there and shown
        /// beside the fee.
        /// </summary>
        private string strCurrency = "";
        private string strRealCurrency = "";
        /// <summary>
        /// Written by PageCalculate with the formatted receiving, sending and fee figures.
        /// </summary>
        private TransactionSummary oTransactionSummary = new TransactionSummary();

        public POSQuotePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
            // getExchangeRate is async void, so the constructor returns before the request ends;
            // currencies are only set up once a successful response has called PageEntry.
            getExchangeRate();
        }

        async void PageEntry()
        {
            try
            {
                oQuoteCalculation.TransactionCategory = TransactionCategory.Reload;
                // ExchangeRateData holds the ResponseData stored by getExchangeRate; it is parsed
                // here as JSON and its Rate is read only in the non-maxiDollar branch.
                dynamic oDataRates = Newtonsoft.Json.JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
                dynamic oProfile = Settings.Default.UserProfile;
                strCurrency = oProfile.UserCurrencyDetails.Currency;
                strRealCurrency = oProfile.UserCurrencyDetails.RealCurrency;
                // Both sides start in the user's real currency; the receiving side is then
                // overwritten with USD further down.
                oQuoteCalculation.ReceivingCurrencyCode = oProfile.UserCurrencyDetails.RealCurrencyCode;
                oQuoteCalculation.ReceivingCurrencyName = strRealCurrency;
                oQuoteCalculation.SendingCurrencyCode = oProfile.UserCurrencyDetails.RealCurrencyCode;
                oQuoteCalculation.SendingCurrencyName = strRealCurrency;
                oQuoteCalculation.isSameCurrency = true;
                string SelraRiaCardClientID = ((dynamic)Settings.Default.UserDetails).SelraRiaCardClientID;
                // For "maxiDollar" no rate is parsed, so ExchangeRate keeps whatever value it
                // already held.
                if (strCurrency == "maxiDollar")
                {
                    oQuoteCalculation.isSameCurrency = true;
                }
                else
                {
                    string strExchange = oDataRates.Rate;
                    // InvariantCulture makes a rate such as "15.25" parse with a dot whatever the
                    // device locale.
                    oQuoteCalculation.ExchangeRate = double.Parse(strExchange, System.Globalization.CultureInfo.InvariantCulture);
                    oQuoteCalculation.isSameCurrency = false;
                }
                //setting the recieving product aand the value for USD
                oQuoteCalculation.ReceivingCurrencyCode = "USD";
                oQuoteCalculation.ReceivingCurrencyName = "Dollar";

                btnAmount.Text = SelraRia.Resx.AppResources.TopUp + " (USD)";
                btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (" + strRealCurrency + ")";

            }
            catch (Exception ex)
            {
                // Any failure, such as a missing profile field or an unparsable rate, is shown as
                // an error and leaves the quote partly set up.
                Settings.Default.ShowError(ex.Message);
            }
        }
        private void PageCalculate()
        {
            try
            {
                if (isSwitchOne)
                {
                    // The amount is validated first and the validated value is read back into
                    // dblAmount and strAmount, so later keypresses append to it; if validation
                    // gave 50.00, strAmount becomes "5000" and typing "1" next gives 500.01.
                    oQuoteCalculation.ValidateAmount(0.00, dblAmount, TransactionDirection.AmountSendReload);
                    dblAmount = oQuoteCalculation.AmountToSendReload;
                    // Multiplying by 100 and rounding undoes the hundredths encoding; rounding
                    // stops float error such as 1233.9999 from producing a wrong digit string.
                    strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                    oQuoteCalculation.Calculate(0.00, dblAmount, TransactionDirection.AmountSendReload);
                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                    oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                else
                {
                    // Same sequence for the pay side: the typed figure is the amount deducted and
                    // the top-up is derived from it.
                    oQuoteCalculation.ValidateAmount(dblAmount, 0.00, TransactionDirection.AmountDeduct);
                    dblAmount = oQuoteCalculation.AmountToDeduct;
                    strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                    oQuoteCalculation.Calculate(dblAmount, 0.00, TransactionDirection.AmountDeduct);
                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    oTransactionSummary.AmountSending = dblAmount.ToString("N2");
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                // The fee is shown to two decimals with the user's currency label.
                lblFee.Text = string.Format(AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), strCurrency);
                lblExchange.Text = string.Format(AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }
        private async void getExchangeRate()
        {
            string ErrorMessage = "";
            try
            {
                // The loader popup stays up during the request and is removed on the success,
                // failure and exception paths.
                await Navigation.PushPopupAsync(oPageLoader);

                var url = Settings.Default.ApiUrl + "Settings/";
                var client = new System.Net.Http.HttpClient();
                // A response body larger than 256000 bytes makes the read fail, which lands in the
                // catch block.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(url);
                // RequestData is this From/To pair serialized to JSON and sent as one form field
                // next to the device and token fields.
                var wsData = new Dictionary<string, object> {
                { "From", "USD"},
                { "To", "ZAR"},
            };
                var request = Newtonsoft.Json.JsonConvert.SerializeObject(wsData);
                var content1 = new System.Net.Http.FormUrlEncodedContent(new[]
                 {
                new System.Collections.Generic.KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                new System.Collections.Generic.KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                new System.Collections.Generic.KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                new System.Collections.Generic.KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                new System.Collections.Generic.KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                new System.Collections.Generic.KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                new System.Collections.Generic.KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                new System.Collections.Generic.KeyValuePair<string, string>("RequestData", request),
                new System.Collections.Generic.KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                new System.Collections.Generic.KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
            });
                System.Net.Http.HttpResponseMessage response = await client.PostAsync("GetExchangeRate", content1);

                if (response.IsSuccessStatusCode)
                {
                    // Get the response
                    var userJsonString = await response.Content.ReadAsStringAsync();
                    dynamic dataObject = Newtonsoft.Json.JsonConvert.DeserializeObject(userJsonString);
                    // Stored for PageEntry, which parses this value as JSON and reads its Rate.
                    Settings.Default.ExchangeRateData = dataObject.ResponseData;
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // PageEntry runs only after the loader has been removed, so any error it shows
                    // is not hidden behind it.
                    PageEntry();


                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // A non-success status shows a generic error instead of the server's reply.
                    ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;

                    // On the UI thread: clear every popup (ignoring failure if none remain), show
                    // the error popup, then pop this page so the user leaves a screen that has no
                    // rate.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();

                    });



                }


            }
            catch (Exception ex)
            {
                // Removal is guarded because the loader may not be on the popup stack if pushing
                // it was what failed.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);


            }
        }
        /// <summary>
        /// Re-runs PageEntry, re-reading the stored rate and profile without a new request.
        /// </summary>
        private void ShowOptions(object sender, EventArgs e)
        {
            PageEntry();
        }

        /// <summary>
        /// Appends the pressed digit as a new last hundredth: with strAmount "12", pressing "5"
        /// gives "125", i.e. 1.25.
        /// </summary>
        private void OnSelectNumber(object sender, EventArgs e)
        {
            var btn = (sender as Button);
            string strNumber = btn.Text;
            strAmount = strAmount + strNumber;
            dblAmount = double.Parse(strAmount) / 100;
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }
            PageCalculate();
        }

        /// <summary>
        /// Makes the top-up side active, highlights it and resets both amounts to zero; fee and
        /// rate labels are not recalculated here.
        /// </summary>
        private void SwitchOne(object sender, EventArgs e)
        {
            btnAmountPay.TextColor = Color.FromHex("#272E58");
            boxAmountPay.BackgroundColor = Color.FromHex("#272E58");
            lblAmountPay.TextColor = Color.FromHex("#272E58");
            lblAmountPay.FontAttributes = FontAttributes.None;
            btnAmountPay.FontAttributes = FontAttributes.None;

            btnAmount.TextColor = Color.FromHex("#911A1E");
            boxAmount.BackgroundColor = Color.FromHex("#911A1E");
            lblAmount.TextColor = Color.FromHex("#911A1E");
            lblAmount.FontAttributes = FontAttributes.Bold;
            btnAmount.FontAttributes = FontAttributes.Bold;

            isSwitchOne = true;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Mirror of SwitchOne for the pay side, with the same reset of both amounts.
        /// </summary>
        private void SwitchTwo(object sender, EventArgs e)
        {
            btnAmount.TextColor = Color.FromHex("#272E58");
            boxAmount.BackgroundColor = Color.FromHex("#272E58");
            lblAmount.TextColor = Color.FromHex("#272E58");
            lblAmount.FontAttributes = FontAttributes.None;
            btnAmount.FontAttributes = FontAttributes.None;

            btnAmountPay.TextColor = Color.FromHex("#911A1E");
            boxAmountPay.BackgroundColor = Color.FromHex("#911A1E");
            lblAmountPay.TextColor = Color.FromHex("#911A1E");
            lblAmountPay.FontAttributes = FontAttributes.Bold;
            btnAmountPay.FontAttributes = FontAttributes.Bold;

            isSwitchOne = false;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Replaces the entry with a whole-unit preset: a button reading "50" sets strAmount to
        /// "5000" and dblAmount to 50.
        /// </summary>
        private void OnSetNumber(object sender, EventArgs e)
        {
            var btn = (sender as Button);
            string strNumber = btn.Text;
            strAmount = strNumber + "00";
            dblAmount = double.Parse(strNumber);
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }

            PageCalculate();
        }

        /// <summary>
        /// Removes the last typed hundredth: "125" becomes "12", i.e. 0.12; once the string is
        /// empty the amount is zero and the quote is still recalculated.
        /// </summary>
        private void OnDelete(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }

            if (string.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0;
            }
            else
            {
                dblAmount = double.Parse(strAmount) / 100;
            }
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }
            PageCalculate();
        }
        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
        }
    }
}
