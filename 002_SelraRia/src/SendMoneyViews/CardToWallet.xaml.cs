/*
 * Card-to-wallet payment page that keeps its quote settings in one shared QuoteCalculation. The
 * constructor zeroes the amount labels and starts a rate lookup. PageEntry then sets the
 * transaction type, fills the quote from the user profile and fetched rate through SetCurrencies,
 * closes open popups and calls PageCalculate.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;


using SelraRia.DataModel;
using SelraRia.Helpers;
using System.Globalization;
using SelraRia.Views;
using SelraRia.WithdrawalViews;
using SelraRia.Resx;

namespace SelraRia.SendMoneyViews
{
    public partial class CardToWallet : ContentPage
    {
        double dblAmount;
        /// <summary>
        /// SetCurrencies reads its Rate member as a string, so it must hold a value before that
        /// runs or reading Rate throws at run time.
        /// </summary>
        dynamic ExchangeRate;
        string strAmount = "";
        QuoteCalculation oQuoteCalculation = new SelraRia.Helpers.QuoteCalculation();
        PageLoader oPageLoader = new PageLoader();
        string sType = "";
        WithdrawalOptionsPopup oWithdrawalOptionsPopup = new WithdrawalOptionsPopup();
        bool isSwitchOne = true;
        string strCurrency = "";
        string strCountry = "";
        string strRealCurrency = "";

        TransactionSummary oTransactionSummary = new TransactionSummary();


        public CardToWallet()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            // dblAmount is still 0 here, so both labels start as "0.00".
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");

            getExchangeRate();
        }


        void SetCurrencies(bool isSameCountry)
        {
            oQuoteCalculation.TransactionCategory = SelraRia.Helpers.TransactionCategory.Payment;
            
            this.strCurrency = Settings.Default.UserProfile.UserCurrencyDetails.Currency;
            this.strRealCurrency = Settings.Default.UserProfile.UserCurrencyDetails.RealCurrency;
            
            this.strCountry = Settings.Default.UserProfile.UserCountryDetails.Country;

            string s = "";
            oQuoteCalculation.isSameCurrency = isSameCountry;
            s = this.strCurrency;
            oQuoteCalculation.ReceivingCurrencyCode = this.strCurrency;
            oQuoteCalculation.ReceivingCurrencyName = strRealCurrency;
            oQuoteCalculation.ExchangeRate = 1;
            oQuoteCalculation.isSameCurrency = false;
            string x = ExchangeRate.Rate;
            // Invariant culture parses "14.5" as 14.5 whatever the device locale.
            oQuoteCalculation.ExchangeRate = double.Parse(x, CultureInfo.InvariantCulture);
            if (Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
            {
                if (oQuoteCalculation.TransactionType == TransactionTypes.AccountWithdrawalCard)
                {
                    // Adds 35 per thousand, so 10.0 becomes 10.0 + 350 / 1000 = 10.35. This runs
                    // only for ZAR profiles with type AccountWithdrawalCard, which PageEntry's
                    // type never matches.
                    oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate + (oQuoteCalculation.ExchangeRate * 35) / 1000;
                }
                else
                {
                    oQuoteCalculation.ExchangeRate = oQuoteCalculation.ExchangeRate;
                }
            }
            oQuoteCalculation.SendingCurrencyCode = Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode;
            oQuoteCalculation.SendingCurrencyName = strRealCurrency;

            btnAmount.Text = AppResources.YouReceive + " (" + s + ")";

            btnAmountPay.Text = AppResources.YouPay + " (USD)";

        }

        async void PageEntry()
        {
            try
            {
                bool isSameCountry = false;

                btnOption.Text = "Card To Wallet";
                // Set before SetCurrencies because that method checks TransactionType when
                // choosing the ZAR rate.
                oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder;

                SetCurrencies(isSameCountry);
                try
                {
                    // Failures while closing popups are swallowed so they never stop the
                    // calculation below.
                    await Rg.Plugins.Popup.Extensions.NavigationExtension.PopAllPopupAsync(Navigation, true);
                }
                catch (Exception)
                {

                }

                PageCalculate();
            }
            catch (Exception ex)
            {
                // A failure such as a missing rate in SetCurrencies is shown to the user, and
                // PageCalculate is then skipped.
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
