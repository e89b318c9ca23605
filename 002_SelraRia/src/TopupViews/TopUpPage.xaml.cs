/*
 * Runs the top-up flow when the page opens by chaining popups: when one popup closes, its
 * Disappearing handler pushes the next. It first sets up a same-currency quote at rate 1 from the
 * stored user profile. The account choice then sets the currency labels and receiving currency.
 * The top-up option sets the transaction type, and the mobile money and internet banking options
 * add a country choice that fills the transaction summary. Closing a popup without a selection
 * either leaves the page or restarts the flow through PageEntry, and the quote, summary and
 * currency fields are then used by PageCalculate.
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

namespace SelraRia.TopupViews
{
    public partial class TopUpPage : ContentPage
    {
        double dblAmount;
        /// <summary>
        /// The method is async void, so callers cannot await it. The try covers only the setup and
        /// the first push, because each handler runs later, when its popup closes, outside this
        /// try.
        /// </summary>
        private async void PageEntry()
        {
            try
            {
                // A new summary is made on each entry, so a restart through PageEntry drops any
                // type or country picked in an earlier pass.
                oTransactionSummary = new TransactionSummary();
                oQuoteCalculation.TransactionCategory = TransactionCategory.Reload;
                // The rate data is parsed once here and captured by the handlers below. Its Rate
                // member is read only in branches where the currencies differ.
                dynamic ExchangeRate = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
                // dynamic members are resolved at runtime, so a profile without
                // UserCurrencyDetails throws here, and the catch at the end reports it.
                dynamic oUserProfile = Settings.Default.UserProfile;
                strCurrency = oUserProfile.UserCurrencyDetails.Currency;
                strRealCurrency = oUserProfile.UserCurrencyDetails.RealCurrency;
                // By default the quote both sends and receives the real currency at rate 1, so a
                // wallet top-up is quoted one to one unless a later choice changes these fields.
                oQuoteCalculation.ReceivingCurrencyCode = oUserProfile.UserCurrencyDetails.RealCurrencyCode;
                oQuoteCalculation.ReceivingCurrencyName = strRealCurrency;
                oQuoteCalculation.SendingCurrencyCode = oUserProfile.UserCurrencyDetails.RealCurrencyCode;
                oQuoteCalculation.SendingCurrencyName = strRealCurrency;
                oQuoteCalculation.isSameCurrency = true;
                oQuoteCalculation.ExchangeRate = 1;
                var oAccountChoicePopup = new AccountChoicePopup(AppResources.Whichaccountareyoutoppingup);
                // A null BindingContext after the popup closes means no account was picked.
                oAccountChoicePopup.Disappearing += async (sender1, e1) =>
                {
                    if (oAccountChoicePopup.BindingContext == null)
                    {
                        await Navigation.PopAsync();
                    }
                    else
                    {
                        // The picked account is read from Settings, not from the popup's binding
                        // context.
                        if (Settings.Default.CurrentAccount == "Wallet")
                        {
                            // For the wallet, the top-up amount is labelled in the display
                            // currency and the payment in the real currency.
                            btnAmount.Text = AppResources.TopUp + " (" + strCurrency + ")";
                            btnAmountPay.Text = AppResources.YouPay + " (" + strRealCurrency + ")";
                        }
                        else
                        {
                            dynamic oUserDetails = Settings.Default.UserDetails;
                            string strCardClientID = oUserDetails.SelraRiaCardClientID;
                            // For the other account the quote receives USD. With "maxiDollar" the
                            // rate stays 1; otherwise Rate is parsed with the invariant culture,
                            // so "17.5" reads as 17.5 even where the device uses a comma for
                            // decimals.
                            if (strCurrency == "maxiDollar")
                            {
                                oQuoteCalculation.isSameCurrency = true;
                            }
                            else
                            {
                                string strx = ExchangeRate.Rate;
                                oQuoteCalculation.ExchangeRate = double.Parse(strx, CultureInfo.InvariantCulture);
                                oQuoteCalculation.isSameCurrency = false;
                            }
                            // Only the receiving side switches to USD; the sending side keeps the
                            // real currency set at entry.
                            oQuoteCalculation.ReceivingCurrencyCode = "USD";
                            oQuoteCalculation.ReceivingCurrencyName = "Dollar";
                            btnAmount.Text = AppResources.TopUp + " (USD)";
                            btnAmountPay.Text = AppResources.YouPay + " (" + strRealCurrency + ")";
                        }
                        // The options popup is pushed only after an account is picked, and its
                        // BindingContext string selects the payment method.
                        TopUpOptionsPopup oTopUpOptionsPopup = new TopUpOptionsPopup();
                        oTopUpOptionsPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oTopUpOptionsPopup.BindingContext != null)
                            {
                                sType = oTopUpOptionsPopup.BindingContext.ToString();
                                oTransactionSummary.Type = sType;
                                // The payment reference is cleared each time an option is picked.
                                oTransactionSummary.PaymentReference = "";
                                // Any option string not listed falls to the default branch, which
                                // behaves like the card option.
                                switch (sType)
                                {
                                    case "AccountReload":
                                        btnOption.Text = AppResources.topupCreditCardOption;
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReload;
                                        break;
                                    case "AccountReloadWithEFT":
                                        btnOption.Text = AppResources.topupMxCashEFT;
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReloadWithEFT;
                                        break;
                                    case "AccountReloadWithRetailer":
                                        btnOption.Text = AppResources.topupMxCashRetailShop;
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReloadWithRetailer;
                                        break;
                                    case "AccountReloadWithAgent":
                                        btnOption.Text = AppResources.topupSelraRiaAgentOption;
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReloadWithEFT;
                                        break;
                                    case "AccountReloadWithMobileMoney":
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReloadWithMobileMoney;
                                        // The country list is built for the mobile money feature,
                                        // and the country fields of the summary are filled only
                                        // once a country is chosen.
                                        var oCountryPopup = new CountryPopup(CountryFeatures.EnableMobileMoneyTopup);
                                        oCountryPopup.Disappearing += async (sender3, e3) =>
                                        {
                                            if (oCountryPopup.BindingContext != null)
                                            {
                                                // The cast expects a ListItems. Another type would
                                                // throw inside this async handler, outside the outer
                                                // try.
                                                ListItems oBinding = (ListItems)oCountryPopup.BindingContext;
                                                // Title, Extra1, Extra2 and Description map to the
                                                // country name, code, ID and phone code of the
                                                // summary.
                                                oTransactionSummary.Country = oBinding.Title;
                                                oTransactionSummary.CountryCode = oBinding.Extra1;
                                                oTransactionSummary.CountryID = oBinding.Extra2;
                                                oTransactionSummary.CountryPhoneCode = oBinding.Description;
                                                btnOption.Text = AppResources.topupMxCashMobileMoney + " - " + oTransactionSummary.Country;
                                                // Only the rate and the labels change here. The pay
                                                // label shows USD in the "maxiDollar" case and ZAR
                                                // otherwise, while the quote's currency codes stay
                                                // as the account step set them.
                                                if (strCurrency == "maxiDollar")
                                                {
                                                    oQuoteCalculation.isSameCurrency = true;
                                                    btnAmount.Text = AppResources.TopUp + " (" + strCurrency + ")";
                                                    btnAmountPay.Text = AppResources.YouPay + " (USD)";
                                                }
                                                else
                                                {
                                                    string strx = ExchangeRate.Rate;
                                                    oQuoteCalculation.ExchangeRate = double.Parse(strx, CultureInfo.InvariantCulture);
                                                    oQuoteCalculation.isSameCurrency = false;
                                                    btnAmount.Text = AppResources.TopUp + " (" + strCurrency + ")";
                                                    btnAmountPay.Text = AppResources.YouPay + " (ZAR)";
                                                }
                                            }
                                            else
                                            {
                                                // Closing the country popup without a pick restarts
                                                // the whole flow: a new summary and a new account
                                                // popup.
                                                PageEntry();
                                            }
                                        };
                                        // Open popups are closed first. Any error from that is
                                        // ignored, so the country popup is still pushed.
                                        try
                                        {
                                            await Navigation.PopAllPopupAsync();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        await Navigation.PushPopupAsync(oCountryPopup);
                                        break;
                                    case "AccountReloadWithInternetBanking":
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReloadWithInternetBanking;
                                        // Internet banking lists countries for the electronic
                                        // voucher feature and changes only the option label and
                                        // the summary, not the currencies.
                                        var oCountryPopupN = new CountryPopup(CountryFeatures.EnableElectronicVoucherPurshase);
                                        oCountryPopupN.Disappearing += async (sender3, e3) =>
                                        {
                                            if (oCountryPopupN.BindingContext != null)
                                            {
                                                ListItems oBinding = (ListItems)oCountryPopupN.BindingContext;
                                                oTransactionSummary.Country = oBinding.Title;
                                                oTransactionSummary.CountryCode = oBinding.Extra1;
                                                oTransactionSummary.CountryID = oBinding.Extra2;
                                                oTransactionSummary.CountryPhoneCode = oBinding.Description;
                                                // The label text is a literal here, while the other
                                                // options take theirs from AppResources.
                                                btnOption.Text = "Internet Banking - " + oTransactionSummary.Country;

                                            }
                                            else
                                            {
                                                PageEntry();
                                            }
                                        };
                                        try
                                        {
                                            await Navigation.PopAllPopupAsync();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        await Navigation.PushPopupAsync(oCountryPopupN);
                                        break;
                                    case "AccountReloadWithPaypal":
                                        // PayPal overrides the sending side to USD. The receiving
                                        // side stays as the account step left it.
                                        btnOption.Text = "Paypal";
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReloadWithPaypal;
                                        oQuoteCalculation.SendingCurrencyCode = "USD";
                                        oQuoteCalculation.SendingCurrencyName = "Dollar";
                                        // The same rate rule as the account step applies: rate 1
                                        // for "maxiDollar", otherwise the parsed stored rate.
                                        if (strCurrency == "maxiDollar")
                                        {
                                            oQuoteCalculation.isSameCurrency = true;
                                        }
                                        else
                                        {
                                            string strx = ExchangeRate.Rate;
                                            oQuoteCalculation.ExchangeRate = double.Parse(strx, CultureInfo.InvariantCulture);
                                            oQuoteCalculation.isSameCurrency = false;
                                        }

                                        btnAmount.Text = AppResources.TopUp + " (" + strCurrency + ")";
                                        btnAmountPay.Text = AppResources.YouPay + " (USD)";
                                        break;
                                    default:
                                        btnOption.Text = AppResources.topupCreditCardOption;
                                        oQuoteCalculation.TransactionType = TransactionTypes.AccountReload;
                                        break;
                                }
                                // PageCalculate runs after every branch. For mobile money and
                                // internet banking it runs right after the country popup is
                                // pushed, before that popup's handler fills in the country.
                                PageCalculate();

                            }
                            else
                            {
                                // Closing the options popup without a pick leaves the page.
                                await Navigation.PopAsync();
                            }

                        };
                        await Navigation.PushPopupAsync(oTopUpOptionsPopup);
                    }

                };
                // Only this first push happens in the method body; every later step runs in the
                // handlers above.
                await Navigation.PushPopupAsync(oAccountChoicePopup);
            }
            catch (Exception ex)
            {
                // This reports exceptions from the setup and the first push. Exceptions raised
                // later inside the popup handlers do not reach this catch.
                Settings.Default.ShowError(ex.Message);
            }
        }

    }
}
