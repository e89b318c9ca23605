/*
 * Fills in the currency side of a payment quote on the pay page: it picks the receiving currency,
 * chooses the sending currency from the current account, finds a matching exchange rate in cached
 * settings data and labels the two amount buttons. The work is held in page fields shared with the
 * rest of the class, chiefly oQuoteCalculation and oTransactionSummary, plus ExchangeRate and the
 * strCurrency, strRealCurrency and strCountry strings. For the wallet account the sender pays in
 * the profile's real currency, and for any other account in USD; the two branches otherwise repeat
 * the same steps.
 */
using Xamarin.Forms;
using Newtonsoft.Json;
using SelraRia.Helpers;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// Writes the receiving currency onto the quote (and for one type onto the summary), then
        /// the rate and sending currency onto the quote, and finally the button texts; it reads the
        /// summary's receiving currency, so that must be set before this runs.
        /// </summary>
        private void SetCurrencies()
        {
            // Local copy of the receiving code, used below for the same-currency test and the
            // button labels.
            string strReceivingCurrencyCode = "";
            // SelraRiatoSelraRiaCard transactions always receive in USD, overriding whatever the
            // summary held, and the summary is updated too so both objects agree.
            if (oQuoteCalculation.TransactionType == TransactionTypes.SelraRiatoSelraRiaCard)
            {
                strReceivingCurrencyCode = "USD";
                oQuoteCalculation.ReceivingCurrencyCode = "USD";
                oQuoteCalculation.ReceivingCurrencyName = "Dollar";

                oTransactionSummary.ReceivingCurrencyCode = "USD";
                oTransactionSummary.ReceivingCurrencyName = "Dollar";
            }
            else
            {
                // Other transaction types keep the receiving currency already chosen in the
                // summary and copy it onto the quote.
                strReceivingCurrencyCode = oTransactionSummary.ReceivingCurrencyCode;

                oQuoteCalculation.ReceivingCurrencyCode = oTransactionSummary.ReceivingCurrencyCode;
                oQuoteCalculation.ReceivingCurrencyName = oTransactionSummary.ReceivingCurrencyName;
            }

            // The account string decides the sending currency: the profile's real currency for
            // "Wallet", USD otherwise.
            if (Settings.Default.CurrentAccount == "Wallet")
            {
                oQuoteCalculation.TransactionCategory = SelraRia.Helpers.TransactionCategory.Payment;
                // ExchangeRateData is a JSON string of rate entries read dynamically, so its field
                // names are only checked at run time.
                dynamic exchangeRates = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
                dynamic oUserProfile = Settings.Default.UserProfile;

                strCurrency = oUserProfile.UserCurrencyDetails.Currency;
                strRealCurrency = oUserProfile.UserCurrencyDetails.RealCurrency;
                strCountry = oUserProfile.UserCountryDetails.Country;
                oQuoteCalculation.isSameCurrency = oTransactionSummary.isSameCurrency;
                ExchangeRate = null;
                // The loop has no break, so when several entries share the same currency pair the
                // last one wins; if none matches, ExchangeRate stays null.
                foreach (dynamic oExchange in exchangeRates)
                {
                    if (oExchange.FromCurrencyCode == oUserProfile.UserCurrencyDetails.RealCurrencyCode)
                    {
                        if (oExchange.ToCurrencyCode == oTransactionSummary.ReceivingCurrencyCode)
                        {
                            ExchangeRate = oExchange;
                        }
                    }
                }

                // The default of 1 stands when sender and receiver use the same currency, and in
                // that case no rate entry is read.
                oQuoteCalculation.ExchangeRate = 1;

                if (oUserProfile.UserCurrencyDetails.RealCurrencyCode != strReceivingCurrencyCode)
                {
                    oQuoteCalculation.isSameCurrency = false;
                    // Rate is read as a string and parsed with invariant culture so a '.' decimal
                    // separator works under any device locale.
                    string strExchangeRate = ExchangeRate.Rate;
                    oQuoteCalculation.ExchangeRate = double.Parse(strExchangeRate, System.Globalization.CultureInfo.InvariantCulture);

                    if (oUserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                    {
                        if (oQuoteCalculation.TransactionType == TransactionTypes.SelraRiatoSelraRiaCard)
                        {
                            // For SelraRiatoSelraRiaCard transactions from a ZAR account the
                            // parsed rate is kept unchanged.
                            oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate;

                        }
                        else
                        {
                            // Adds 20/1000 of the rate on top; for example a parsed rate of 18.5
                            // becomes 18.5 + 0.37 = 18.87.
                            oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate + (oQuoteCalculation.ExchangeRate * 20 / 1000);

                        }


                    }

                }
                // The sending code comes from the profile's real currency code, while the name
                // comes from the RealCurrency value read above.
                oQuoteCalculation.SendingCurrencyCode = oUserProfile.UserCurrencyDetails.RealCurrencyCode;
                oQuoteCalculation.SendingCurrencyName = strRealCurrency;


                // Both transfer types get a fixed receive label chosen by whether the receiver
                // gets ZAR; every other type shows the receiving code itself.
                if (oQuoteCalculation.TransactionType == TransactionTypes.SelraRiatoSelraRiaTransfer ||
                    oQuoteCalculation.TransactionType == TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder)
                {
                    if (strReceivingCurrencyCode == "ZAR")
                    {
                        btnAmount.Text = SelraRia.Resx.AppResources.TheyReceive + " (maxiRand)";
                        // The pay label shows strCurrency, the profile's Currency field, rather
                        // than the real currency code used for the rate lookup.
                        btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (" + strCurrency + ")";
                    }
                    else
                    {
                        btnAmount.Text = SelraRia.Resx.AppResources.TheyReceive + " (maxiDollar)";
                        btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (" + strCurrency + ")";
                    }
                }
                else
                {
                    btnAmount.Text = SelraRia.Resx.AppResources.TheyReceive + " (" + strReceivingCurrencyCode + ")";
                    btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (" + strCurrency + ")";
                }




            }
            else
            {
                oQuoteCalculation.TransactionCategory = SelraRia.Helpers.TransactionCategory.Payment;

                // Rates are looked up from USD here because this branch always sends in USD.
                dynamic exchangeRates = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);

                ExchangeRate = null;
                foreach (dynamic oExchange in exchangeRates)
                {
                    if (oExchange.FromCurrencyCode == "USD")
                    {
                        if (oExchange.ToCurrencyCode == oTransactionSummary.ReceivingCurrencyCode)
                        {
                            ExchangeRate = oExchange;
                        }
                    }

                }

                dynamic oUserProfile = Settings.Default.UserProfile;

                strCurrency = oUserProfile.UserCurrencyDetails.Currency;
                strRealCurrency = oUserProfile.UserCurrencyDetails.RealCurrency;
                strCountry = oUserProfile.UserCountryDetails.Country;
                oQuoteCalculation.isSameCurrency = oTransactionSummary.isSameCurrency;

                oQuoteCalculation.ExchangeRate = 1;

                // The same-currency test compares against USD instead of the profile's currency,
                // matching the fixed sending currency set below.
                if (strReceivingCurrencyCode != "USD")
                {
                    oQuoteCalculation.isSameCurrency = false;
                    string strExchangeRate = ExchangeRate.Rate;
                    oQuoteCalculation.ExchangeRate = double.Parse(strExchangeRate, System.Globalization.CultureInfo.InvariantCulture);

                    // The markup still depends on the profile's real currency even though this
                    // branch sends in USD.
                    if (oUserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                    {
                        if (oQuoteCalculation.TransactionType == TransactionTypes.AccountWithdrawalCard)
                        {
                            oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate;
                        
                        }
                        else
                        {
                            // This is the same 2% Rand markup as the wallet branch, but here the
                            // card case that skips it is AccountWithdrawalCard, not
                            // SelraRiatoSelraRiaCard.
                            oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate + (oQuoteCalculation.ExchangeRate * 20 / 1000);
                          
                        }
                    }

                }

                oQuoteCalculation.SendingCurrencyCode = "USD";
                oQuoteCalculation.SendingCurrencyName = "Dollar";

                if (oQuoteCalculation.TransactionType == TransactionTypes.SelraRiatoSelraRiaTransfer ||
                    oQuoteCalculation.TransactionType == TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder)
                {
                    if (strReceivingCurrencyCode == "ZAR")
                    {
                        btnAmount.Text = SelraRia.Resx.AppResources.TheyReceive + " (maxiRand)";
                        // The pay label is fixed to USD here, unlike the wallet branch, which
                        // shows the profile currency.
                        btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (USD)";
                    }
                    else
                    {
                        btnAmount.Text = SelraRia.Resx.AppResources.TheyReceive + " (maxiDollar)";
                        btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (USD)";
                    }
                }
                else
                {
                    btnAmount.Text = SelraRia.Resx.AppResources.TheyReceive + " (" + strReceivingCurrencyCode + ")";
                    btnAmountPay.Text = SelraRia.Resx.AppResources.YouPay + " (USD)";
                }

            }


        }


    }
}
