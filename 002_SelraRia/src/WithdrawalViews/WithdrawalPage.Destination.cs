/*
 * When the account-choice popup closes, this handler either leaves the page or sets the amount
 * labels and quote currency settings for the chosen account. It then shows a popup of withdrawal
 * options. When that popup disappears, the option string it carries sets the option text and the
 * transaction type, and for PayPal and card it also sets a USD receiving side and an exchange
 * rate. PageCalculate then recomputes the quote. The handler shares oQuoteCalculation,
 * strExchanteRate, sType and the button labels with the rest of the partial class.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using SelraRia.Helpers;
using SelraRia.Views;
using Plugin.Iconize;
using SelraRia.Resx;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Extensions;


namespace SelraRia.WithdrawalViews

{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// Takes no data from its arguments; the earlier popup's BindingContext carries the
        /// selection.
        /// </summary>
        async void PopDestination(object sender1, EventArgs e1)
        {            
            // A null BindingContext is taken as no account chosen, so the page is popped and no
            // quote settings are touched.
            if (accountChoicePopup.BindingContext == null)
            {
                await Navigation.PopAsync();
                return;
            }
            
            // A Wallet account only relabels the amounts, receiving in strRealCurrency and paying
            // in strCurrency, and leaves oQuoteCalculation as it is.
            if (Settings.Default.CurrentAccount == "Wallet")
            {
                btnAmount.Text = AppResources.YouReceive + " (" + strRealCurrency + ")";
                btnAmountPay.Text = AppResources.YouPay + " (" + strCurrency + ")";
            }
            else
            {
                // Any other account always sends USD. Unless strCurrency is "maxiDollar", the rate
                // is taken from ExchangeRate.Rate; for "maxiDollar", ExchangeRate keeps whatever
                // value it already had.
                if (strCurrency != "maxiDollar")
                {
                    strExchanteRate = ExchangeRate.Rate;
                    // The invariant culture makes "0.85" parse as 0.85 even on devices whose
                    // locale uses a decimal comma; text that is not a number throws here.
                    oQuoteCalculation.ExchangeRate = double.Parse(strExchanteRate, System.Globalization.CultureInfo.InvariantCulture);
                    oQuoteCalculation.isSameCurrency = false;
                }
                else
                    oQuoteCalculation.isSameCurrency = true;
                oQuoteCalculation.SendingCurrencyCode = "USD";
                oQuoteCalculation.SendingCurrencyName = "Dollar";
                btnAmount.Text = AppResources.YouReceive + " (" + strRealCurrency + ")";
                btnAmountPay.Text = AppResources.YouPay + " (USD)";
            }
            // The handler is attached before the popup is pushed, so it is already in place when
            // the user closes it.
            oWithdrawalOptionsPopup.Disappearing += async (sender2, e2) =>
            {
                if(oWithdrawalOptionsPopup.BindingContext != null)
                {
                    // The cast expects a string context; any other type would throw
                    // InvalidCastException inside this async handler.
                    sType = ((string)oWithdrawalOptionsPopup.BindingContext);
                    switch (sType)
                    {
                        case "AccountWithdrawal":
                            {
                                btnOption.Text = AppResources.WithdrawInBankAccQuoteIns;
                                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawal;
                                break;
                            }
                        // PayPal always receives USD. A user currency of "maxiDollar" gives rate
                        // "1" and same-currency; otherwise the rate is read from
                        // ExchangeRate.Rate. Both branches end at the parse below, which sets
                        // ExchangeRate from strExchanteRate.
                        case "AccountWithdrawalPayPal":
                            {
                                btnOption.Text = AppResources.WithdrawInPaypalQuoteIns;
                                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalPayPal;
                                oQuoteCalculation.ReceivingCurrencyCode = "USD";
                                oQuoteCalculation.ReceivingCurrencyName = "Dollar";
                                btnAmount.Text = AppResources.YouReceive + " (USD)";
                                btnAmountPay.Text = AppResources.YouPay + " (" + strCurrency + ")";
                                if (JsonDe.UserCurrencyDetails.Currency == "maxiDollar")
                                {
                                    oQuoteCalculation.ExchangeRate = 1;
                                    strExchanteRate = "1";
                                    oQuoteCalculation.isSameCurrency = true;
                                }
                                else
                                {
                                    strExchanteRate = ExchangeRate.Rate;
                                    oQuoteCalculation.isSameCurrency = false;
                                }
                                oQuoteCalculation.ExchangeRate = double.Parse(strExchanteRate, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            }
                        case "AccountWithdrawalMobilePmt":
                            {
                                btnOption.Text = AppResources.WithdrawInMobileMoneyQuoteIns;
                                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalMobilePmt;
                                break;
                            }
                        // The cash-agent choice shows its own text but uses the AccountWithdrawal
                        // transaction type.
                        case "AgentWithdrawal":
                            {
                                btnOption.Text = AppResources.WithdrawInCashAgent;
                                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawal;
                                break;
                            }
                        case "AccountWithdrawalCard":
                            {
                                btnOption.Text = AppResources.WithdrawInSelraRiaCard;
                                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalCard;
                                // From a Wallet the user pays in strCurrency, and the rate depends
                                // on the user currency, as in the PayPal case. From other accounts
                                // both sides are USD and the rate is fixed at 1.
                                if (Settings.Default.CurrentAccount == "Wallet")
                                {
                                    oQuoteCalculation.ReceivingCurrencyCode = "USD";
                                    oQuoteCalculation.ReceivingCurrencyName = "Dollar";
                                    btnAmount.Text = AppResources.YouReceive + " (USD)";
                                    btnAmountPay.Text = AppResources.YouPay + " (" + strCurrency + ")";

                                    if (JsonDe.UserCurrencyDetails.Currency == "maxiDollar")
                                    {
                                        oQuoteCalculation.ExchangeRate = 1;
                                        strExchanteRate = "1";
                                        oQuoteCalculation.isSameCurrency = true;
                                    }
                                    else
                                    {
                                        strExchanteRate = ExchangeRate.Rate;
                                        oQuoteCalculation.isSameCurrency = false;
                                    }
                                }
                                else
                                {
                                    oQuoteCalculation.ReceivingCurrencyCode = "USD";
                                    oQuoteCalculation.ReceivingCurrencyName = "Dollar";
                                    btnAmount.Text = AppResources.YouReceive + " (USD)";
                                    btnAmountPay.Text = AppResources.YouPay + " (USD)";

                                    oQuoteCalculation.ExchangeRate = 1;
                                    strExchanteRate = "1";
                                    oQuoteCalculation.isSameCurrency = true;
                                }
                                // Re-parsing strExchanteRate gives every card path the same final
                                // step. For example, "1" becomes 1.0, and the text from
                                // ExchangeRate.Rate becomes its numeric value.
                                oQuoteCalculation.ExchangeRate = double.Parse(strExchanteRate, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            }
                        // Any unrecognised option string falls back to mobile money, the same
                        // settings as "AccountWithdrawalMobilePmt".
                        default:
                            {
                                btnOption.Text = AppResources.WithdrawInMobileMoneyQuoteIns;
                                oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalMobilePmt;
                                break;
                            }
                    }
                    // Runs only after a valid choice, so the quote is computed with the
                    // transaction type and currencies just set.
                    PageCalculate();
                }
                else
                    await Navigation.PopAsync();
            };
            // The method returns once the popup is shown; everything after that is driven by the
            // Disappearing handler above.
            await Navigation.PushPopupAsync(oWithdrawalOptionsPopup);
        }
    }
}
