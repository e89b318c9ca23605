/*
 * Sets up a page for moving wallet money onto a card. The constructor shows zero amounts and asks
 * for an exchange rate. When PageEntry runs, it sets the card-withdrawal transaction type, picks
 * the receiving and sending currencies and the rate into the shared QuoteCalculation, closes open
 * popups and recalculates. SetCurrencies reads the user's currency and country from the stored
 * settings profile and the rate from the ExchangeRate field.
 */
using CarouselView.FormsPlugin.Abstractions;
using Plugin.SecureStorage;
using System.Net.Http;
using System;
using System.Globalization;
using System.Net.Http.Headers;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Resx;
using SelraRia.Views;
using SelraRia.WithdrawalViews;
using SelraRia.Helpers;
using SelraRia.DataModel;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalletToCard : ContentPage
    {
        /// <summary>
        /// Holds zero until set, so the constructor shows 0.00 in both amount labels, with
        /// separators following the current culture.
        /// </summary>
        private double dblAmount;
        private string strAmount = "";
        /// <summary>
        /// Dynamic value whose Rate member is read as a string in SetCurrencies; if it is still
        /// null when a rate is needed, that member access throws.
        /// </summary>
        private dynamic ExchangeRate;
        /// <summary>
        /// Quote shared by SetCurrencies and PageCalculate; the transaction type stored on it
        /// decides the receiving currency and any rate mark-up.
        /// </summary>
        private QuoteCalculation oQuoteCalculation = new QuoteCalculation();
        private PageLoader oPageLoader = new PageLoader();
        private string sType = "";
        private WithdrawalOptionsPopup oWithdrawalOptionsPopup = new WithdrawalOptionsPopup();
        private bool isSwitchOne = true;
        private string strCurrency = "";
        private string strCountry = "";
        private string strRealCurrency = "";
        private TransactionSummary oTransactionSummary = new TransactionSummary();
        public WalletToCard()
        {
            InitializeComponent();
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            lblAmount.Text = dblAmount.ToString("N2"); lblAmountPay.Text = dblAmount.ToString("N2");
            getExchangeRate();




        }
        private void SetCurrencies(bool isSameCountry)
        {
            oQuoteCalculation.TransactionCategory = TransactionCategory.Payment;
            strCurrency = (string)SelraRia.Helpers.Settings.Default.UserProfile.UserCurrencyDetails.Currency;

            strRealCurrency = (string)SelraRia.Helpers.Settings.Default.UserProfile.UserCurrencyDetails.RealCurrency;

            strCountry = (string)SelraRia.Helpers.Settings.Default.UserProfile.UserCountryDetails.Country;

            string strReceivingCurrency = "";

            oQuoteCalculation.isSameCurrency = isSameCountry;
            // Outside South Africa the card always receives dollars; in South Africa only the
            // card-withdrawal type receives dollars, and any other type receives rand.
            if (oTransactionSummary.Country != "South Africa")
            {
                strReceivingCurrency = "USD";
                oQuoteCalculation.ReceivingCurrencyCode = "USD";
                oQuoteCalculation.ReceivingCurrencyName = "Dollar";
            }
            else
            {
                if (oQuoteCalculation.TransactionType == TransactionTypes.AccountWithdrawalCard)
                {
                    strReceivingCurrency = "USD";
                    oQuoteCalculation.ReceivingCurrencyCode = "USD";
                    oQuoteCalculation.ReceivingCurrencyName = "Dollar";
                }
                else
                {
                    strReceivingCurrency = "ZAR";
                    oQuoteCalculation.ReceivingCurrencyCode = "ZAR";
                    oQuoteCalculation.ReceivingCurrencyName = "Rand";
                }

            }

            // Rate for the same-currency case; it is kept only when the user's currency code
            // already equals the receiving code.
            oQuoteCalculation.ExchangeRate = 1.00;


            if (SelraRia.Helpers.Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode != strReceivingCurrency)
            {
                oQuoteCalculation.isSameCurrency = false;
                string Rate = ExchangeRate.Rate;

                // Invariant culture makes a rate such as "18.25" parse the same on devices that
                // use a comma as decimal separator.
                oQuoteCalculation.ExchangeRate = double.Parse(Rate, System.Globalization.CultureInfo.InvariantCulture);

                if (SelraRia.Helpers.Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                {
                    if (oQuoteCalculation.TransactionType == TransactionTypes.AccountWithdrawalCard)
                    {

                        // Adds 35 per thousand (3.5%) to the rate: 18.00 becomes 18.00 + 0.63 =
                        // 18.63.
                        oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate + ((oQuoteCalculation.ExchangeRate * 35) / 1000);
                    }
                    else
                    {
                        oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate;

                    }
                }
            }


            oQuoteCalculation.SendingCurrencyCode = SelraRia.Helpers.Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode;
            oQuoteCalculation.SendingCurrencyName = strRealCurrency;


            // The captions append the currency codes in brackets to the localized labels, for
            // example the receive label followed by (USD).
            btnAmount.Text = AppResources.YouReceive + " (" + strReceivingCurrency + ")";
            btnAmountPay.Text = AppResources.YouPay + " (" + strCurrency + ")";








        }
        private async void PageEntry()
        {
            try
            {

                bool isSameCountry = false;



                // SetCurrencies sets the category to Payment, so that is the value left once it
                // returns.
                oQuoteCalculation.TransactionCategory = TransactionCategory.Withdrawal;

                btnOption.Text = "Wallet To Card";
                // Must be set before SetCurrencies, which reads it to choose USD and the 3.5% rate
                // mark-up.
                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalCard;

                SetCurrencies(isSameCountry);

                // A failure while closing popups is ignored so the calculation still runs.
                try
                {

                    await NavigationExtension.PopAllPopupAsync(this.Navigation, true);
                }
                catch (Exception)
                {

                }

                PageCalculate();


            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing rate, is shown to the user instead of
                // escaping this async void method.
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);

            }
        }

    }
}
