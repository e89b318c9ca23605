/*
 * Wires close handlers onto popups so that a choice made in a popup, carried back in its
 * BindingContext, drives the landing page's purchase flow. A payment-option choice leads to
 * goBuyVoucher. A country choice fills the shared oTransactionSummary country fields and then
 * calls goGetNetworks, taking the country either from the user's stored details or from a second
 * CountryPopup. RefreshProfile runs ProcessProfile and discards any exception.
 */
using CarouselView.FormsPlugin.Abstractions;
using SelraRia.Helpers;
using Plugin.Iconize;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Extensions;
using Com.OneSignal;
using Xamarin.Essentials;
using SelraRia.DataModel;
using Newtonsoft.Json;
using Plugin.SecureStorage;
using Plugin.Share;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Fingerprint.Abstractions;
using Plugin.Fingerprint;
using ZXing.Net.Mobile.Forms;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using SelraRia.SettingViews;

namespace SelraRia.Views
{
    public partial class LandingPage : Xamarin.Forms.ContentPage
    {
        private void AttachPaymentOptionHandler(PaymentOptionPopup paymentOptionPopup)
        {
            paymentOptionPopup.Disappearing += async (sender6, e6) =>
            {
                // A popup closed without setting BindingContext starts no purchase.
                if (paymentOptionPopup.BindingContext != null)
                    goBuyVoucher();
            };
        }

        private void AttachCountryChoiceHandler(CountryChoicePopup countryChoicePopup)
        {
            countryChoicePopup.Disappearing += async (sender2, e2) =>
            {
                if (countryChoicePopup.BindingContext == null)
                    return;

                // The string "MyCountry" selects the user's saved country, and any other non-null
                // value opens the full country list.
                if (countryChoicePopup.BindingContext.ToString() == "MyCountry")
                {
                    foreach (dynamic oCountry in Settings.Default.Countries)
                    {
                        // The loop does not stop at a match, so if several entries share the Id
                        // the last one wins. With no match the summary keeps its earlier country
                        // values, yet goGetNetworks still runs.
                        if ((string)oCountry.Id == (string)Settings.Default.UserDetails.Country)
                        {
                            oTransactionSummary.Country = oCountry.Country;
                            oTransactionSummary.CountryPhoneCode = oCountry.CountryPhoneCode;
                            oTransactionSummary.CountryCode = oCountry.CountryCode;
                            oTransactionSummary.CountryID = oCountry.Id;
                        }
                    }

                    goGetNetworks();
                }
                else
                {
                    oCountryPopup = new CountryPopup(CountryFeatures.EnableAirtimePurshase);
                    // This handler is attached before the push so the selection is read when the
                    // popup closes. ListItems maps Extra1 to the country code, Extra2 to the Id
                    // and Description to the phone code.
                    oCountryPopup.Disappearing += async (sender3, e3) =>
                    {
                        if (oCountryPopup.BindingContext != null)
                        {
                            ListItems oSelectedCountry = (ListItems)oCountryPopup.BindingContext;
                            oTransactionSummary.Country = oSelectedCountry.Title;
                            oTransactionSummary.CountryCode = oSelectedCountry.Extra1;
                            oTransactionSummary.CountryID = oSelectedCountry.Extra2;
                            oTransactionSummary.CountryPhoneCode = oSelectedCountry.Description;
                            goGetNetworks();
                        }
                    };

                    await Navigation.PushPopupAsync(oCountryPopup, true);
                }
            };
        }

        private async void RefreshProfile()
        {
            try
            {
                // Any exception from ProcessProfile is caught and discarded, so callers see no
                // failure.
                ProcessProfile();
            }
            catch (Exception)
            {
            }
        }
    }
}
