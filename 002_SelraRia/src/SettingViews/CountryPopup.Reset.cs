/*
 * Rebuilds the country picker's rows for one feature: it walks Settings.Default.Countries, skips
 * each country whose flag for that feature is the string "False", turns the rest into ListItems,
 * then rebinds AccountsList and focuses the search box. The chosen feature is kept in the shared
 * featureType field, and list is reused across calls rather than recreated.
 */
using SelraRia.Helpers;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using SelraRia.Views;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Plugin.Iconize;

namespace SelraRia.SettingViews
{
    public partial class CountryPopup : PopupPage
    {

        /// <summary>
        /// Call this each time the popup is shown for a feature; the result depends on both the
        /// argument and the current contents of Settings.Default.Countries.
        /// </summary>
        public void Reset(CountryFeatures FeatureType)
        {

            // Saved to the field first, because every check below reads featureType rather than
            // the parameter.
            featureType = FeatureType;

            try
            {
                // When Countries is null, list is not cleared, so its earlier rows are rebound and
                // shown again below.
                if (Settings.Default.Countries != null)
                {
                    list.Clear();

                    foreach (var country in Settings.Default.Countries)
                    {
                        // A country starts included and only a check matching the current feature
                        // can drop it; since featureType holds one value, at most one check fires
                        // per country. Example: with EnableWithdrawal chosen, a country with
                        // EnableWithdrawal "False" and EnableMoneyTransfer "True" is dropped by
                        // the withdrawal check alone.
                        bool IncludeCountry = true;

                        // Flags are strings compared exactly with "False", so a value such as
                        // "false" or null keeps the country in the list.
                        if (featureType == CountryFeatures.EnableAirtimePurshase && country.EnableAirtimePurshase == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableBankAccountWithdrawal && country.EnableBankAccountWithdrawal == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableCompanyPmt && country.EnableCompanyPmt == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableDonationPmt && country.EnableDonationPmt == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableElectronicVoucherPurshase && country.EnableElectronicVoucherPurshase == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableHospitalsPmt && country.EnableHospitalsPmt == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableMobileMoneyWithdrawal && country.EnableMobileMoneyWithdrawal == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableMoneyTransfer && country.EnableMoneyTransfer == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnablePaymentRequest && country.EnablePaymentRequest == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableSchoolsPmt && country.EnableSchoolsPmt == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableWithdrawal && country.EnableWithdrawal == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableMobileMoneyTopup && country.EnableMobileMoneyTopup == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableAgencyCashPickup && country.EnableAgencyCashPickup == "False")
                        {
                            IncludeCountry = false;
                        }

                        if (featureType == CountryFeatures.EnableSelraRiaNFC && country.EnableSelraRiaNFC == "False")
                        {
                            IncludeCountry = false;
                        }

                        // The row reuses generic ListItems fields: Description carries the phone
                        // code, Extra1 the country code and Extra2 the Id.
                        if (IncludeCountry)
                        {
                            // Items are appended to list, which is cleared before the loop, so
                            // calling Reset twice does not add every country again.
                            list.Add(new ListItems
                            {
                                ImageURL = country.FlagImagePath,
                                Title = country.Country,
                                Description = country.CountryPhoneCode,
                                Extra1 = country.CountryCode,
                                Extra2 = country.Id,
                                Date = DateTime.Now.Date
                            });
                        }
                    }
                }

                // Clearing ItemsSource first makes the list view rebind, since assigning the same
                // list object again would not count as a new value.
                AccountsList.ItemsSource = null;

                AccountsList.ItemsSource = list;
                // Runs after the rebind, so the cursor lands in the search box once the new rows
                // are in place.
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                // An exception thrown partway leaves list holding only the rows added so far and
                // skips the rebind and focus.
                var errorMsg = ex.Message;
            }
        }
    }
}
