/*
 * Runs when the page opens to pick the sending account and then set up a transfer to a preselected
 * friend. PageEntry reads the user's currency and country from the stored profile and shows an
 * account-choice popup. When the popup closes, an empty BindingContext (no account chosen) pops
 * the page; otherwise setOptions runs if no friend is set, or setFriend if one is. setFriend turns
 * the friend's user type and country into a transfer-type string, then sets the button text and
 * quote type, same-currency flag and currencies, and recalculates. Errors are shown through
 * Settings.Default.ShowError rather than thrown.
 */
using System;
using SelraRia.Helpers;
using SelraRia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.DataModel;
using Rg.Plugins.Popup.Extensions;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        async void PageEntry()
        {
            try
            {
                // These page fields are filled before the popup opens, so setFriend can later
                // compare strCountry with the friend's country.
                var userProfile = Settings.Default.UserProfile;
                strCurrency = userProfile.UserCurrencyDetails.Currency;
                strRealCurrency = userProfile.UserCurrencyDetails.RealCurrency;
                strCountry = userProfile.UserCountryDetails.Country;

                var FromAccountsPopup = new Views.AccountChoicePopup(AppResources.Whichaccountareyousendingfrom);

                // The handler is attached before the popup is pushed, so it is in place whenever
                // the popup closes.
                FromAccountsPopup.Disappearing += async (sender1, e1) =>
                {
                    // A null BindingContext after closing means no account was picked, so the page
                    // itself is left.
                    if (FromAccountsPopup.BindingContext != null)
                    {
                        if (oFriend == null)
                        {
                            setOptions();
                        }
                        else
                        {
                            setFriend();
                        }
                        
                    }
                    else
                    {
                        await Navigation.PopAsync();
                    }
                };

                await Navigation.PushPopupAsync(FromAccountsPopup);

            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Only reached from the popup handler when oFriend is not null, so oFriend is not
        /// null-checked here.
        /// </summary>
        async void setFriend()
        {
            try
            {
                // UserType "1" maps to a SelraRia-to-SelraRia transfer, "2" and "3" both map to a
                // not-charged institution payment, and any other value, including null, maps to a
                // charged institution payment.
                if (oFriend.UserType == "1")
                {
                    sType = "SelraRiatoSelraRiaTransfer";
                }
                else if (oFriend.UserType == "2")
                {
                    sType = "SelraRiaPmtToInstitutionNotCharged";
                }
                else if (oFriend.UserType == "3")
                {
                    sType = "SelraRiaPmtToInstitutionNotCharged";
                }
                else
                {
                    sType = "SelraRiaPmtToInstitution";
                }

                // Every country is checked with no break, so if several share the friend's Id the
                // last one wins; if none match, the summary keeps whatever country values it
                // already had.
                foreach (var country in Settings.Default.Countries)
                {
                    if(country.Id == oFriend.Country)
                    {
                        oTransactionSummary.Country = country.Country;
                        oTransactionSummary.CountryCode = country.CountryCode;
                        oTransactionSummary.CountryID = country.Id;
                        oTransactionSummary.CountryPhoneCode = country.CountryPhoneCode;
                        oTransactionSummary.ReceivingCurrencyCode = country.ReceivingCurrencyCode;
                        oTransactionSummary.ReceivingCurrencyName = country.ReceivingCurrencyName;
                    }
                }

                bool isSameCountry = false;

                // If no country was ever set on the summary, Country is null and counts as different.
                // The comparison is by name and is case-sensitive.
                if (oTransactionSummary.Country != null && oTransactionSummary.Country.Equals(strCountry))
                {
                    isSameCountry = true;
                }

                // Example: a type "1" friend whose country name differs from strCountry becomes
                // SelraRiatoSelraRiaTransferCrossBorder before the switch below picks its label.
                if (sType == "SelraRiatoSelraRiaTransfer" && !isSameCountry)
                {
                    sType = "SelraRiatoSelraRiaTransferCrossBorder";
                }

                if (sType == "SelraRiatoNonSelraRiaTransferBank" && !isSameCountry)
                {
                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferBank";
                }

                if (sType == "SelraRiatoNonSelraRiaTransferCard" && !isSameCountry)
                {
                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferCard";
                }

                if (sType == "SelraRiatoNonSelraRiaTransferMobile" && !isSameCountry)
                {
                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferMobile";
                }

                if (sType == "SelraRiatoNonSelraRiaTransferCash" && !isSameCountry)
                {
                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferCash";
                }

                switch (sType)
                {

                    case "SelraRiatoNonSelraRiaTransferBank":

                        btnOption.Text = AppResources.ToUserin + oTransactionSummary.Country;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiatoNonSelraRiaTransferBank;
                        break;
                    // The two card cases set isSameCountry outright instead of keeping the name
                    // comparison, and that value is then stored as isSameCurrency.
                    case "SelraRiatoNonSelraRiaCrossBorderTransferCard":
                        isSameCountry = false;
                        oQuoteCalculation.TransactionCategory = TransactionCategory.Payment;
                        btnOption.Text = AppResources.ToSelraRiaCard;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiatoSelraRiaCard;
                        break;
                    case "SelraRiatoNonSelraRiaTransferCard":
                        isSameCountry = true;
                        oQuoteCalculation.TransactionCategory = TransactionCategory.Payment;
                        btnOption.Text = AppResources.ToSelraRiaCard;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiatoSelraRiaCard;
                        break;
                    case "SelraRiatoSelraRiaTransfer":

                        btnOption.Text = AppResources.ToUserin + oTransactionSummary.Country;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiatoSelraRiaTransfer;
                        break;
                    case "SelraRiatoSelraRiaTransferCrossBorder":

                        btnOption.Text = AppResources.ToUserin + oTransactionSummary.Country;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder;
                        break;
                    case "SelraRiaPmtToInstitutionNotCharged":
                        btnOption.Text = AppResources.ToNGOorChurchin + oTransactionSummary.Country;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiaPmtToInstitutionNotCharged;
                        break;
                    case "SelraRiaPmtToInstitution":

                        btnOption.Text = AppResources.ToMerchantin + oTransactionSummary.Country;
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiaPmtToInstitution;
                        break;

                    // After popping the page on an unmatched type, execution still goes on to set
                    // currencies, close popups and recalculate.
                    default:
                        btnOption.Text = "Invalid operation";
                        oQuoteCalculation.TransactionType = Helpers.TransactionTypes.SelraRiatoSelraRiaTransfer;
                        await Navigation.PopAsync();
                        break;
                }

                // The country-name comparison (or a card case's override) is reused as the
                // same-currency flag read by SetCurrencies and the calculation.
                oTransactionSummary.isSameCurrency = isSameCountry;
                SetCurrencies();

                try
                {
                    // A failure while closing popups is swallowed so that the quote still gets
                    // calculated.
                    await Navigation.PopAllPopupAsync(true);

                }
                catch (Exception)
                {
                    //ignored
                }

                // Runs last, after the transaction type, country and currencies are all set on the
                // summary and quote.
                PageCalculate();
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
