/*
 * Runs the next step of a payment. A pay-options popup picks a transfer type. A QR scan or a
 * country popup follows. The chosen country and final type are then written into the shared
 * oTransactionSummary and oQuoteCalculation before the page shows its calculation. Each step sits
 * in a nested Disappearing handler, so it runs only after the previous popup closes; a popup's
 * BindingContext is its result, and null means the user chose nothing. The sType field carries the
 * chosen type string and is rewritten once the country is known, while a XAML loader binds the
 * buttons and labels these handlers update.
 */
using System;
using System.Linq;
using SelraRia.Views;
using Plugin.Iconize;
using Plugin.SecureStorage;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using Object = System.Object;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// Returns as soon as the options popup is pushed; all the work happens later, in the
        /// Disappearing handlers, when the user closes each popup.
        /// </summary>
        private async void clickedNext(System.Object sender, System.EventArgs e)
        {
            var oPayOptionsPopup = new PayOptionsPopup();
            // Declared outside the handler so the inner country-popup closure reads the instance
            // assigned in the branches below.
            SettingViews.CountryPopup oCountryPopup = null;

            // Subscribed before the popup is pushed at the end of this method, so the handler is
            // in place when the popup closes.
            oPayOptionsPopup.Disappearing += async (sender3, e3) =>
            {
                // A null BindingContext means the options popup closed without a choice; the else
                // branch then pops the whole page.
                if (oPayOptionsPopup.BindingContext != null)
                {
                    sType = oPayOptionsPopup.BindingContext.ToString();

                    if (sType == "QRCodePayment")
                    {
                        // The QR path clears oFriend before scanning and never opens the country
                        // popup.
                        oFriend = null;
                        
                        var scanPage = new MobileBarcodeScanner();
                        // Awaits the camera scan; a null result, as when the scan is cancelled,
                        // leaves the page as it is.
                        var result = await scanPage.Scan();
                        if (result != null)
                        {
                            // Only the decoded text is passed on; the scan's format and other
                            // fields are dropped.
                            QRHandle_Clicked(result.Text);
                        }
                    }
                    else
                    {
                        if (sType == "SelraRiatoSelraRiaTransfer")
                        {
                            // Each type opens the country list filtered by its own CountryFeatures
                            // flag. These are separate ifs rather than else-ifs, but since the
                            // strings differ at most one of them matches.
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.All);
                        }

                        if (sType == "SelraRiatoSelraRiaCard")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.All);
                        }

                        if (sType == "SelraRiaPmtToInstitution")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.EnableCompanyPmt);
                        }

                        if (sType == "SelraRiatoNonSelraRiaTransferBank")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.EnableBankAccountWithdrawal);
                        }

                        if (sType == "SelraRiatoNonSelraRiaTransferCard")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.All);
                        }

                        if (sType == "SelraRiatoNonSelraRiaTransferNFC")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.EnableSelraRiaNFC);
                        }

                        if (sType == "SelraRiatoNonSelraRiaTransferMobile")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.EnableMobileMoneyWithdrawal);
                        }

                        if (sType == "SelraRiaPmtToInstitutionNotCharged")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.EnableDonationPmt);
                        }

                        if (sType == "SelraRiatoNonSelraRiaTransferCash")
                        {
                            oCountryPopup = new SettingViews.CountryPopup(Helpers.CountryFeatures.EnableAgencyCashPickup);
                        }

                        // Attached before the country popup is pushed below, so the selection is
                        // handled when that popup disappears.
                        oCountryPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oCountryPopup.BindingContext != null)
                            {
                                // The cast expects the country popup to return a ListItems; its
                                // Title, Extra1 to Extra4 and Description fill the summary's
                                // country and receiving-currency fields.
                                ListItems oItem = ((ListItems) oCountryPopup.BindingContext);
                                oTransactionSummary.Country = oItem.Title;
                                oTransactionSummary.CountryCode = oItem.Extra1;
                                oTransactionSummary.CountryID = oItem.Extra2;
                                oTransactionSummary.CountryPhoneCode = oItem.Description;
                                oTransactionSummary.ReceivingCurrencyCode = oItem.Extra3;
                                oTransactionSummary.ReceivingCurrencyName = oItem.Extra4;
                                bool isSameCurrency = false;
                                // Same-currency is decided by comparing the chosen country's title
                                // with strCountry using string Equals, which is case-sensitive.
                                // ReceivingCurrencyCode takes no part in the test.
                                if (oTransactionSummary.Country.Equals(strCountry))
                                {
                                    isSameCurrency = true;
                                }

                                // Only these five types have a cross-border variant. For example,
                                // "SelraRiatoNonSelraRiaTransferBank" to another country becomes
                                // "SelraRiatoNonSelraRiaCrossBorderTransferBank" before the switch
                                // below.
                                if (sType == "SelraRiatoSelraRiaTransfer" && isSameCurrency == false)
                                {
                                    sType = "SelraRiatoSelraRiaTransferCrossBorder";
                                }

                                if (sType == "SelraRiatoNonSelraRiaTransferBank" && isSameCurrency == false)
                                {
                                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferBank";
                                }

                                if (sType == "SelraRiatoNonSelraRiaTransferCard" && isSameCurrency == false)
                                {
                                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferCard";
                                }

                                if (sType == "SelraRiatoNonSelraRiaTransferMobile" && isSameCurrency == false)
                                {
                                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferMobile";
                                }

                                if (sType == "SelraRiatoNonSelraRiaTransferCash" && isSameCurrency == false)
                                {
                                    sType = "SelraRiatoNonSelraRiaCrossBorderTransferCash";
                                }

                                // Maps the final type string to the button caption and the quote's
                                // TransactionType. Only the two card cases also set
                                // TransactionCategory; the other cases leave it at whatever value
                                // it already held.
                                switch (sType)
                                {
                                    case "SelraRiatoNonSelraRiaTransferBank":
                                        btnOption.Text = Resx.AppResources.ToUserin + oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoNonSelraRiaTransferBank;
                                        break;
                                    // A same-country mobile transfer is quoted as the general
                                    // SelraRiatoNonSelraRiaTransfer type, not a mobile-specific
                                    // one.
                                    case "SelraRiatoNonSelraRiaTransferMobile":
                                        btnOption.Text = Resx.AppResources.ToUserin + oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoNonSelraRiaTransfer;
                                        break;
                                    // Cross-border bank and cross-border mobile share a single
                                    // quote type; after this point only the caption and the stored
                                    // country tell them apart.
                                    case "SelraRiatoNonSelraRiaCrossBorderTransferBank":
                                    case "SelraRiatoNonSelraRiaCrossBorderTransferMobile":
                                        btnOption.Text = Resx.AppResources.ToUserin + oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoNonSelraRiaCrossBorderTransfer;
                                        break;
                                    case "SelraRiatoNonSelraRiaCrossBorderTransferCard":
                                        // Both card variants map to the same
                                        // SelraRiatoSelraRiaCard type and the Payment category.
                                        // Only isSameCurrency tells them apart, so it is set
                                        // explicitly in each case.
                                        isSameCurrency = false;
                                        // The card caption takes no country suffix, unlike the
                                        // transfer cases.
                                        oQuoteCalculation.TransactionCategory =
                                            Helpers.TransactionCategory.Payment;
                                        btnOption.Text = Resx.AppResources.ToSelraRiaCard;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoSelraRiaCard;
                                        break;
                                    case "SelraRiatoNonSelraRiaTransferCard":
                                        isSameCurrency = true;
                                        oQuoteCalculation.TransactionCategory =
                                            Helpers.TransactionCategory.Payment;
                                        btnOption.Text = Resx.AppResources.ToSelraRiaCard;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoSelraRiaCard;

                                        break;
                                    case "SelraRiatoSelraRiaTransfer":
                                        btnOption.Text = Resx.AppResources.ToUserin + oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoSelraRiaTransfer;
                                        break;
                                    case "SelraRiatoSelraRiaTransferCrossBorder":
                                        btnOption.Text = Resx.AppResources.ToUserin + oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder;
                                        break;
                                    // Institution payments get different captions: ToNGOorChurchin
                                    // for the not-charged type and ToMerchantin for the charged
                                    // one.
                                    case "SelraRiaPmtToInstitutionNotCharged":
                                        btnOption.Text = Resx.AppResources.ToNGOorChurchin +
                                                         oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiaPmtToInstitutionNotCharged;
                                        break;
                                    case "SelraRiaPmtToInstitution":
                                        btnOption.Text = Resx.AppResources.ToMerchantin + oTransactionSummary.Country;
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiaPmtToInstitution;
                                        break;
                                    // Any type with no case here ends in this branch. That
                                    // includes SelraRiatoSelraRiaCard and
                                    // SelraRiatoNonSelraRiaTransferNFC, which do open a country
                                    // popup above. The page is popped and the handler returns
                                    // before isSameCurrency, SetCurrencies or PageCalculate run.
                                    default:
                                        btnOption.Text = "Invalid operation";
                                        oQuoteCalculation.TransactionType =
                                            Helpers.TransactionTypes.SelraRiatoSelraRiaTransfer;
                                        await Navigation.PopAsync();
                                        return;
                                }

                                // Stored after the switch, so for the card types the summary gets
                                // the value set in their case, not the one from the title
                                // comparison.
                                oTransactionSummary.isSameCurrency = isSameCurrency;

                                // Runs only after the summary's country, currency fields and
                                // isSameCurrency have all been set for this selection.
                                SetCurrencies();

                                try
                                {
                                    // Closes whatever popups are still on the popup stack. Any
                                    // exception is swallowed so that PageCalculate still runs.
                                    await Navigation.PopAllPopupAsync();
                                }
                                catch (Exception)
                                {
                                }

                                // Reached only through a matched switch case, with the summary and
                                // quote already updated.
                                PageCalculate();
                            }
                            else
                            {
                                // Dismissing the country popup without a choice returns to the
                                // entry view. Cancelling the options popup instead pops the page.
                                PageEntry();
                            }
                        };

                        // Pushed from inside the outer handler, so the country list appears only
                        // after the options popup has gone.
                        await Navigation.PushPopupAsync(oCountryPopup);
                    }
                }
                else
                {
                    await Navigation.PopAsync();
                }
            };

            // Pushed last, after the Disappearing handler is attached.
            await Navigation.PushPopupAsync(oPayOptionsPopup);
        }

        /// <summary>
        /// Loads the page's XAML and looks up each named element into its field. It must run before
        /// any handler touches btnOption or the amount labels; FindByName yields null for a name
        /// the XAML does not define.
        /// </summary>
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(PayPage));
            // btnOption is the button whose Text the country handler rewrites with the destination
            // caption.
            btnOption =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>((global::Xamarin.Forms.Element)this, "btnOption");
            btnAmount =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>((global::Xamarin.Forms.Element)this, "btnAmount");
            boxAmount =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.BoxView>((global::Xamarin.Forms.Element)this, "boxAmount");
            btnAmountPay =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>((global::Xamarin.Forms.Element)this, "btnAmountPay");
            boxAmountPay =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.BoxView>((global::Xamarin.Forms.Element)this, "boxAmountPay");
            lblAmount =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>((global::Xamarin.Forms.Element)this, "lblAmount");
            lblAmountPay =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>((global::Xamarin.Forms.Element)this, "lblAmountPay");
            lblFee =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>((global::Xamarin.Forms.Element)this, "lblFee");
            lblExchange =  global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>((global::Xamarin.Forms.Element)this, "lblExchange");
        }
    }
}
