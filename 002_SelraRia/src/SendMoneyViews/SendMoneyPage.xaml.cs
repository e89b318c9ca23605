/*
 * Fills the page's quote calculation from the stored user profile and the current transaction
 * summary. It chooses the exchange rate by comparing the sender's real currency code with the
 * receiving code, then labels the two amount buttons with the currencies involved.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.DataModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;
using System.Globalization;
using Newtonsoft.Json;
using System.Net.Http;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        void SetCurrencies()
        {

            dynamic oUserProfile = Settings.Default.UserProfile;
            oQuoteCalculation.TransactionCategory = TransactionCategory.Payment;
            dynamic oRates = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);

            strCurrency = oUserProfile.UserCurrencyDetails.Currency;
            strRealCurrency = oUserProfile.UserCurrencyDetails.RealCurrency;

            strCountry = oUserProfile.UserCountryDetails.Country;
            // Only a matching country sets the fee to 0.01; otherwise Limits.FeePercent keeps
            // whatever value it already held.
            if (oTransactionSummary.Country.Equals(strCountry))
            {
                Limits.FeePercent = 0.01;
            }

            string strToCurrency = "";
            // This is copied from the summary first, then forced to false below whenever the two
            // currency codes differ.
            oQuoteCalculation.isSameCurrency = oTransactionSummary.isSameCurrency;
            strToCurrency = oTransactionSummary.ReceivingCurrencyCode;
            oQuoteCalculation.ReceivingCurrencyCode = oTransactionSummary.ReceivingCurrencyCode;
            oQuoteCalculation.ReceivingCurrencyName = oTransactionSummary.ReceivingCurrencyName;


            // A rate of 1 stays when the sending and receiving codes match, so amounts pass
            // through unchanged.
            oQuoteCalculation.ExchangeRate = 1;

            if (oUserProfile.UserCurrencyDetails.RealCurrencyCode != strToCurrency)
            {

                oQuoteCalculation.isSameCurrency = false;
                // Rand senders convert in two steps, and the two rates are multiplied. For
                // example, 0.5 times 2.0 gives 1.0. A USD payout already holds the ZAR to USD rate.
                if (oUserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                {
                    string strRate1 = ExchangeRate.Rate;

                    string strRate2 = strToCurrency == "USD" ? "1" : ExchangeRateZAR.Rate;

                    // Invariant culture makes a rate such as "0.5" parse the same on any device
                    // locale; a malformed rate string throws here.
                    oQuoteCalculation.ExchangeRate = Double.Parse(strRate1, System.Globalization.CultureInfo.InvariantCulture)
                        * Double.Parse(strRate2, System.Globalization.CultureInfo.InvariantCulture);

                    btnAmountPay.Text = AppResources.YouSend + " (ZAR)";
                }
                else
                {
                    // Senders who are not in rand use a single rate, and the send amount is
                    // labelled as USD.
                    string strRate2 = ExchangeRate.Rate;
                    oQuoteCalculation.ExchangeRate = Double.Parse(strRate2, System.Globalization.CultureInfo.InvariantCulture);

                    btnAmountPay.Text = AppResources.YouSend + " (USD)";
                }
            }
            else
            {
                // When the currencies match, both buttons show the receiving currency code.
                btnAmountPay.Text = AppResources.YouSend + " (" + strToCurrency + ")";
            }

            oQuoteCalculation.SendingCurrencyCode = oUserProfile.UserCurrencyDetails.RealCurrencyCode;
            oQuoteCalculation.SendingCurrencyName = strRealCurrency;

            btnAmount.Text = AppResources.TheyReceive + " (" + strToCurrency + ")";

        }



    }

}
