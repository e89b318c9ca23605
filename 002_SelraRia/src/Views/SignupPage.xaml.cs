/*
 * Builds the sign-up form, fetches app settings from the server when the page is created and lets
 * the user pick a country before continuing. The constructor starts GetAppSettings, which posts
 * device and user details to Settings/GetSettings. On success it stores the fee, bank, mobile
 * payment, retailer and country lists in Settings.Default and then opens the country picker
 * through ShowCountry. The picker and Continue_Clicked both fill the shared oSignupStartInput. A
 * single loader popup is shared by the settings request and the picker, and a failed request
 * closes popups, pops this page and shows an error popup.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    public partial class SignupPage : ContentPage
    {

        /// <summary>
        /// Kept for the page's lifetime. The country picker sets CountryCode and CountryPhoneCode,
        /// and Continue_Clicked later sets the remaining fields, so a chosen country is still there
        /// when Continue is pressed.
        /// </summary>
        SignupStartInput oSignupStartInput = new SignupStartInput();
        /// <summary>
        /// One loader instance is pushed by both GetAppSettings and ShowCountry, and is removed by
        /// PopAllPopupAsync or RemovePopupPageAsync.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        public SignupPage()
        {
            InitializeComponent();

            // With the bar hidden, Handle_Clicked's PopAsync is the page's own way back.
            NavigationPage.SetHasNavigationBar(this, false);

            // set TC and privacy policy label

            FormattedString formattedString = new FormattedString();

            formattedString.Spans.Add(new Span { ForegroundColor = Color.Gray, FontSize = 12, Text = "By signing up, you agree to our" });
            formattedString.Spans.Add(new Span { ForegroundColor = Color.FromHex("#272E58"), FontAttributes = FontAttributes.Bold, FontSize = 12, Text = " Terms of Use " });
            formattedString.Spans.Add(new Span { ForegroundColor = Color.Gray, FontSize = 12, Text = " and" });
            formattedString.Spans.Add(new Span { ForegroundColor = Color.FromHex("#272E58"), FontAttributes = FontAttributes.Bold, FontSize = 12, Text = " Privacy Policy" });

            LowLabel.FormattedText = formattedString;

            // GetAppSettings is async void, so the constructor returns without waiting. The
            // loader, the request and the country picker all run after construction.
            GetAppSettings();
        }

        public void Handle_Clicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        private async void GetAppSettings()
        {
            try
            {
                // Exceptions from pushing the loader reach the outer catch. Request failures are
                // handled by the inner catch.
                await Navigation.PushPopupAsync(oPageLoader, true);

                try
                {
                    string sUrl = Settings.Default.ApiUrl + "Settings/";

                    System.Net.Http.HttpClient requestSender = new System.Net.Http.HttpClient();

                    // Responses over 256000 bytes make the read throw, which sends the request
                    // down the inner catch's error path.
                    requestSender.MaxResponseContentBufferSize = 256000;

                    // The trailing slash makes the relative "GetSettings" resolve under Settings/
                    // instead of replacing the last path segment.
                    requestSender.BaseAddress = new Uri(sUrl);

                    var sParams = new FormUrlEncodedContent(new[]
                     {
                            new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                            new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                            new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                            new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                            new KeyValuePair<string, string>("RequestData", ""),
                            new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                            new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                        });

                    HttpResponseMessage orResponse = await requestSender.PostAsync("GetSettings", sParams);

                    // Any non-2xx status follows the same close-popups, pop-page and error-popup
                    // path as an exception.
                    if (orResponse.IsSuccessStatusCode)
                    {
                        // Parsed as a dynamic object, so Fees, Banks, MobilePayments, Retailers
                        // and Countries are looked up by name at run time, not checked at compile
                        // time.
                        dynamic o = JsonConvert.DeserializeObject(await orResponse.Content.ReadAsStringAsync());

                        Settings.Default.FeesData = o.Fees;
                        Settings.Default.BankList = o.Banks;
                        Settings.Default.MobilePmts = o.MobilePayments;
                        Settings.Default.Retailers = o.Retailers;
                        Settings.Default.Countries = o.Countries;

                        // The loader is closed here because ShowCountry pushes it again.
                        await Navigation.PopAllPopupAsync(true);

                        ShowCountry();

                    }
                    else
                    {

                        // show error message

                        string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                        // The UI steps are marshalled to the main thread. The swallowed exception
                        // lets the page pop and the error popup go ahead even if closing popups
                        // fails.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception exc)
                            {

                            }

                            // This page is removed first, so the error popup appears over the page
                            // beneath it.
                            await Navigation.PopAsync(); await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                        });
                    }

                }
                catch (Exception ex)
                {

                    // show error message

                    {
                        string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception exc)
                            {

                            }

                            await Navigation.PopAsync(); await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });
                    }
                }

            }
            catch (Exception exc)
            {
                // Last resort for failures outside the inner handler, such as pushing the loader.
                Settings.Default.ShowError(exc.Message);
            }

        }

        public async void Continue_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The date is sent as text, so 5 March 1990 becomes "1990-03-05".
                oSignupStartInput.DateofBirth = txtBirthDate.Date.ToString("yyyy-MM-dd");
                // Entry texts are copied exactly as typed, with no validation in this method.
                oSignupStartInput.Email = txtEmail.Text;
                oSignupStartInput.FirstName = txtFirstName.Text;
                oSignupStartInput.FriendReferralCode = txtReferralCode.Text;
                oSignupStartInput.LastName = txtLastName.Text;
                oSignupStartInput.PhoneNumber = txtPhoneNumber.Text;


                // The PIN page and the sign-up calls that follow it are in Handle_Clicked_ChangeLanguage (.3).
                Handle_Clicked_ChangeLanguage(sender, null);
            }
            catch (Exception exc)
            {
                Settings.Default.ShowError(exc.Message);
            }

        }


        /// <summary>
        /// Lets the user reopen the picker after the automatic opening and replace the earlier
        /// choice.
        /// </summary>
        public void Country_Clicked(object sender, EventArgs e)
        {
            ShowCountry();
        }


        private async void ShowCountry()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);

                // Passing CountryFeatures.All to the popup chooses which countries it offers.
                CountryPopup oCountryPage = new CountryPopup(CountryFeatures.All);

                // The selection comes back through the popup's BindingContext. A null context is
                // treated as a dismissal, and the earlier country fields are kept.
                oCountryPage.Disappearing += (sender2, e2) =>
                {
                    if (oCountryPage.BindingContext != null)
                    {
                        ListItems item = (ListItems)oCountryPage.BindingContext;

                        // For an item with Extra1 "AB" and Description "123", the field shows "AB
                        // 123", CountryCode becomes "AB" and CountryPhoneCode becomes "123".
                        txtPickCountry.Text = item.Extra1 + " " + item.Description;

                        oSignupStartInput.CountryPhoneCode = item.Description;
                        oSignupStartInput.CountryCode = item.Extra1;

                        // This call is not awaited, so the handler returns while the remaining
                        // popups close.
                        Navigation.PopAllPopupAsync(true);
                    }
                };

                await Navigation.PushPopupAsync(oCountryPage, true);

                // The loader is removed after the picker is pushed, which leaves the picker as the
                // visible popup.
                await Navigation.RemovePopupPageAsync(oPageLoader, true);
            }
            catch (Exception exc)
            {
                Settings.Default.ShowError(exc.Message);
            }
        }
    }
}
