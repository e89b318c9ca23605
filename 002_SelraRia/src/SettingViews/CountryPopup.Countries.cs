/*
 * Fills the popup's country list each time it appears, either from countries already held in
 * Settings.Default or, when none are held, from a GET to the settings/getcountries endpoint.
 * Locally held countries are filtered by the popup's featureType, and each kept country becomes a
 * ListItems entry carrying its flag, name, phone code, country code, id and receiving currency.
 * Entries from the web path are not filtered by featureType and carry no currency fields. In both
 * cases the list is bound to AccountsList, focus moves to txtSearch, and any exception is passed
 * to Settings.Default.ShowError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using SelraRia.AccountViews;
using Rg.Plugins.Popup.Extensions;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.ComponentModel;
using ZXing.Net.Mobile.Forms;
using System.Security.Cryptography;
using Newtonsoft.Json.Serialization;
using SelraRia.Helpers;
using SelraRia.Views;

namespace SelraRia.SettingViews
{
    public partial class CountryPopup : PopupPage
    {     
        /// <summary>
        /// Runs each time the popup appears and fills the list afresh on every showing. As an async
        /// void override, any exception that escapes the try block
        /// cannot be awaited by the caller.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                //check & populate Countries from settings or the web service
                if (Settings.Default.Countries != null)
                {
                    // The list is cleared because this runs on every showing; without it each
                    // reopening would append the same countries again.
                    list.Clear();
                    foreach (var p in Settings.Default.Countries)
                    {
                        // Every check below can only set valid to false, so a country is kept
                        // unless the flag for the selected feature is exactly the string "False".
                        // The comparison is case-sensitive, so "false" or null keeps the country.
                        // For example, with featureType EnableMoneyTransfer and
                        // p.EnableMoneyTransfer "False", valid becomes false and the country is
                        // dropped, whatever its other flags hold.
                        var valid = true;               
                        
                        if(featureType == CountryFeatures.EnableAirtimePurshase && p.EnableAirtimePurshase == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableBankAccountWithdrawal && p.EnableBankAccountWithdrawal == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableCompanyPmt && p.EnableCompanyPmt == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableDonationPmt && p.EnableDonationPmt == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableElectronicVoucherPurshase && p.EnableElectronicVoucherPurshase == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableHospitalsPmt && p.EnableHospitalsPmt == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableMobileMoneyWithdrawal && p.EnableMobileMoneyWithdrawal == "False")
                        {
                            valid = false;
                        }
                        
                        if (featureType == CountryFeatures.EnableMoneyTransfer && p.EnableMoneyTransfer == "False")
                        {
                            valid = false;
                        }
                        
                        if (featureType == CountryFeatures.EnablePaymentRequest && p.EnablePaymentRequest == "False")
                        {
                            valid = false;
                        }
                        
                        if (featureType == CountryFeatures.EnableSchoolsPmt && p.EnableSchoolsPmt == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableWithdrawal && p.EnableWithdrawal == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableMobileMoneyTopup && p.EnableMobileMoneyTopup == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableAgencyCashPickup && p.EnableAgencyCashPickup == "False")
                        {
                            valid = false;
                        }

                        if (featureType == CountryFeatures.EnableSelraRiaNFC && p.EnableSelraRiaNFC == "False")
                        {
                            valid = false;
                        }

                        if (valid)
                        {
                            // Title holds the country name, Description the phone code, Extra1 to
                            // Extra4 the country code, id, and receiving currency code and name;
                            // Date is today's date with the time set to midnight.
                            list.Add(new ListItems()
                            {
                                ImageURL = p.FlagImagePath,
                                Title = p.Country,
                                Description = p.CountryPhoneCode,
                                Extra1 = p.CountryCode,
                                Extra2 = p.Id,
                                Extra3 = p.ReceivingCurrencyCode,
                                Extra4 = p.ReceivingCurrencyName,
                                Date = DateTime.Now.Date
                            });
                        }
                    }
                }
                else
                {
                    // ApiUrl is joined by plain concatenation, so it must end with a slash for the
                    // path to form correctly.
                    var url = Settings.Default.ApiUrl + "settings/getcountries";
                    HttpClient client = new HttpClient();
                    // The limit is 256000 bytes; a larger response makes buffering the content
                    // fail, which lands in the catch below and is shown as an error.
                    client.MaxResponseContentBufferSize = 256000;
                    var content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("DevicePlatform", ""),
                        new KeyValuePair<string, string>("DeviceVersion", ""),
                        new KeyValuePair<string, string>("SelraRiaAppVersion", ""),
                        new KeyValuePair<string, string>("SelraRiaAppVersionName", ""),
                        new KeyValuePair<string, string>("DeviceKey", ""),
                        new KeyValuePair<string, string>("DeviceToken", ""),
                        new KeyValuePair<string, string>("DeviceLanguage", ""),
                        new KeyValuePair<string, string>("DeviceID", ""),
                        new KeyValuePair<string, string>("RequestData", ""),
                        new KeyValuePair<string, string>("UserToken", ""),
                        new KeyValuePair<string, string>("SessionToken", "")
                    });

                    // The form content is URL-encoded and appended after "?" as the
                    // query string, so the form fields are not sent as a request body.
                    url = url + "?" + await content.ReadAsStringAsync();

                    var uri = new Uri(url);
                    HttpResponseMessage response = await client.GetAsync(uri);

                    // On a non-success status the list is not cleared, so whatever it held from an
                    // earlier showing is bound again at the end.
                    if (response.IsSuccessStatusCode)
                    {
                        var jsondata = await response.Content.ReadAsStringAsync();

                        dynamic jsObject = JsonConvert.DeserializeObject(jsondata);
                        // The reply is parsed twice: the outer JSON carries ResponseData as a
                        // string, and that string is itself JSON holding the array of countries.
                        dynamic jsObjectResponce = JsonConvert.DeserializeObject((string)jsObject.ResponseData);

                        list.Clear();
                        // Each element is a dynamic token whose properties are converted at
                        // runtime to the ListItems property types; a missing or mismatched value
                        // throws into the catch below.
                        foreach (var p in jsObjectResponce)
                        {
                            list.Add(new ListItems()
                            {
                                ImageURL = p.FlagImagePath,
                                Title = p.Country,
                                Description = p.CountryPhoneCode,
                                Extra1 = p.CountryCode,
                                Extra2 = p.Id,
                                Date = DateTime.Now.Date
                            });
                        }

                        // ItemsSource is set to null first because the same list instance is
                        // reassigned; this makes the view rebind and show the new contents.
                        AccountsList.ItemsSource = null;
                        AccountsList.ItemsSource = list;
                    }
                }
                
                // The binding is repeated here so both the local and the web path end with
                // AccountsList showing the current list.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
                // Focus goes to the search box once the list is bound, so the user can type to
                // narrow the countries straight away.
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // The error text is shown to the user, and AccountsList keeps whatever it was
                // bound to before the failure.
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
