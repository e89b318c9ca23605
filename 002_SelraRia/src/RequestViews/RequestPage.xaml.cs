/*
 * Drives a payment-request screen. A country popup is pushed first, and when it closes with a
 * selection, the chosen country fills the transaction summary. The stored user profile and the
 * cached exchange-rate JSON then set the quote's currencies and rate. A second popup lets the user
 * pick a request type, which sets the option button text and the quote's transaction type before
 * PageCalculate runs. Closing the country popup without a selection pops the page instead, and the
 * fields carry state between the two popup handlers.
 */
using System;
using System.Globalization;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.RequestViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestPage : ContentPage
    {
        string strAmount = "";

        /// <summary>
        /// Never assigned in the code shown, so it stays at its default of zero and both amount
        /// labels start as zero with two decimals.
        /// </summary>
        double dblAmount;

        /// <summary>
        /// The quote is built up piece by piece by the popup handlers: its category, currencies,
        /// rate and same-currency flag, and then its transaction type.
        /// </summary>
        QuoteCalculation oQuoteCalculation = new QuoteCalculation();

        RequestOptionsPopup oRequestOptionsPopup;

        PageLoader oPageLoader = new PageLoader();

        string sType = "";

        WithdrawalViews.WithdrawalOptionsPopup oWithdrawalOptionsPopup = new WithdrawalViews.WithdrawalOptionsPopup();

        CountryPopup oCountryPopup;

        bool isSwitchOne = true;

        string strCurrency = "";

        /// <summary>
        /// Either "USD" or "ZAR", depending on the chosen country; it is compared with the user's
        /// real currency code to decide whether the cached rate applies.
        /// </summary>
        string sendingCurrency = "";

        string strCountry = "";

        string strRealCurrency = "";

        /// <summary>
        /// Parsed again from Settings.Default.ExchangeRateData each time a country is chosen, and
        /// read through its Rate member as a string.
        /// </summary>
        dynamic ExchangeRate;

        TransactionSummary oTransactionSummary = new TransactionSummary();

        public RequestPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
            getExchangeRate();
        }

        async void PageEntry()
        {
            try
            {
                // The handler is attached before the push so that the selection is read when the
                // popup closes; a null BindingContext means the user dismissed it without
                // choosing.
                oCountryPopup = new CountryPopup(CountryFeatures.EnablePaymentRequest);
                oCountryPopup.Disappearing += async (sender2, e2) =>
                {
                    if (oCountryPopup.BindingContext != null)
                    {
                        // The list item's fields map to the summary as follows: Title to the
                        // country name, Extra1 to the code, Extra2 to the id and Description to
                        // the phone code.
                        ListItems selectedSends = ((ListItems)oCountryPopup.BindingContext);
                        oTransactionSummary.Country = selectedSends.Title;
                        oTransactionSummary.CountryCode = selectedSends.Extra1;
                        oTransactionSummary.CountryID = selectedSends.Extra2;
                        oTransactionSummary.CountryPhoneCode = selectedSends.Description;
                        oQuoteCalculation.TransactionCategory = TransactionCategory.Payment;
                        ExchangeRate = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
                        dynamic dict = Settings.Default.UserProfile;
                        strCurrency = (string)dict.UserCurrencyDetails.Currency;
                        strRealCurrency = (string)dict.UserCurrencyDetails.RealCurrency;
                        strCountry = (string)dict.UserCountryDetails.Country;

                        bool isSameCountry = false;
                        if (oTransactionSummary.Country.Equals(strCountry))
                        {
                            isSameCountry = true;
                            oQuoteCalculation.isSameCurrency = true;
                        }

                        // Every country other than the exact string "South Africa" is quoted in
                        // USD on both sides. South Africa sends in ZAR and receives in the user's
                        // real currency.
                        if (oTransactionSummary.Country != "South Africa")
                        {
                            sendingCurrency = "USD";
                            oQuoteCalculation.ReceivingCurrencyCode = "USD";
                            oQuoteCalculation.ReceivingCurrencyName = "Dollar";
                            oQuoteCalculation.SendingCurrencyCode = "USD";
                            oQuoteCalculation.SendingCurrencyName = "Dollar";
                        }
                        else
                        {
                            sendingCurrency = "ZAR";

                            oQuoteCalculation.ReceivingCurrencyCode = (string)dict.UserCurrencyDetails.RealCurrencyCode;
                            oQuoteCalculation.ReceivingCurrencyName = strRealCurrency;
                            oQuoteCalculation.SendingCurrencyCode = "ZAR";
                            oQuoteCalculation.SendingCurrencyName = "Rand";
                        }


                        // The rate defaults to 1 with the same-currency flag set. For example, a
                        // user whose real currency code is "ZAR" who picks South Africa keeps rate
                        // 1; otherwise Rate is parsed with the invariant culture, so "18.25" reads
                        // as 18.25 on any device locale.
                        oQuoteCalculation.ExchangeRate = 1;
                        oQuoteCalculation.isSameCurrency = true;

                        if (dict.UserCurrencyDetails.RealCurrencyCode != sendingCurrency)
                        {
                            oQuoteCalculation.isSameCurrency = false;
                            string sourceRate = ExchangeRate.Rate;
                            oQuoteCalculation.ExchangeRate = double.Parse(sourceRate, CultureInfo.InvariantCulture);
                        }

                        btnAmount.Text = AppResources.YouReceive + " (" + strCurrency + ")";
                        btnAmountPay.Text = AppResources.TheyPay + " (" + sendingCurrency + ")";

                        // Whether the chosen country matches the user's own is passed on to the
                        // options popup.
                        oRequestOptionsPopup = new RequestOptionsPopup(isSameCountry);
                        oRequestOptionsPopup.Disappearing += async (sender3, e3) =>
                        {

                            // The value is matched against four literal names, and each sets the
                            // button text and the TransactionType. Any other value, or null,
                            // leaves both unchanged before recalculation.
                            sType = (string)oRequestOptionsPopup.BindingContext;

                            if (sType == "SelraRiatoNonSelraRiaTransfer")
                            {
                                btnOption.Text = "Receive From Anyone in " + oTransactionSummary.Country;
                                oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaTransfer;
                            }
                            if (sType == "SelraRiatoNonSelraRiaCrossBorderTransfer")
                            {
                                btnOption.Text = "Receive From Anyone in " + oTransactionSummary.Country;
                                oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaCrossBorderTransfer;
                            }
                            if (sType == "SelraRiatoSelraRiaTransfer")
                            {
                                btnOption.Text = "Receive From User in " + oTransactionSummary.Country;
                                oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransfer;
                            }
                            if (sType == "SelraRiatoSelraRiaTransferCrossBorder")
                            {
                                btnOption.Text = "Receive From User in " + oTransactionSummary.Country;
                                oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder;
                            }


                            try
                            {
                                // All popups are cleared before the quote is recalculated, and any
                                // exception from popping is discarded.
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception ex)
                            {

                            }
                            PageCalculate();


                        };

                        try
                        {
                            // The country popup is still on the popup stack here, so it is cleared
                            // before the options popup is pushed.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception ex)
                        {

                        }
                        await Navigation.PushPopupAsync(oRequestOptionsPopup);


                    }
                    else
                    {
                        // With no country chosen, the request page itself is left.
                        await Navigation.PopAsync();
                    }

                };
                await Navigation.PushPopupAsync(oCountryPopup);

            }
            catch (Exception ex)
            {
                // Only exceptions thrown while setting up and pushing the country popup land here;
                // the Disappearing handlers run later, outside this try block.
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
