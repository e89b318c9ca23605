/*
 * Handles a tap on the change-language item by asking for a PIN and then starting customer
 * registration on the server with it. The PIN page's Disappearing handler does the work after the
 * modal closes. It copies the PIN into the shared oSignupStartInput, posts the device settings and
 * signup fields as a form to SignupStart under the User/ API path, and shows oPageLoader while
 * waiting. A success reply opens the code popup, while any other reply or HTTP status closes the
 * top popup and alerts the user.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupPage : ContentPage
    {
        async void Handle_Clicked_ChangeLanguage(object sender, ItemTappedEventArgs e)
        {
            var oPinPage = new PinPage(PinPage.PinVerify.CustomerRegistration);
            // The handler is attached before the page is pushed below, so it runs on every close
            // of the PIN page, whether or not a PIN was entered.
            oPinPage.Disappearing += async (sender2, e2) =>
             {
               try
               {
                 // The PIN page hands its result back through its BindingContext; a null, empty or
                 // all-whitespace value only raises an alert, and nothing is sent.
                 string PIN = (string)oPinPage.BindingContext;
                 if (String.IsNullOrWhiteSpace(PIN))
                 {
                     Device.BeginInvokeOnMainThread(async () =>
                     {
                         await DisplayAlert("Alert", "Please Provide a Pin Code", "OK");
                     });
                 }
                 else
                 {
                     // The PIN is stored on the shared input before the form content is built, so
                     // it is included in the request.
                     oSignupStartInput.PIN = PIN;
                     var webApiUrl = Settings.Default.ApiUrl + "User/";
                     // A new HttpClient is built on each submission and kept in the shared client
                     // field; a reply larger than 256000 bytes makes the request throw, which ends
                     // in the catch block.
                     client = new HttpClient();
                     client.MaxResponseContentBufferSize = 256000;
                     client.BaseAddress = new Uri(webApiUrl);
                     // Each pair becomes one form field named by its key; RequestData is always
                     // sent empty.
                     var fromUrlEncodedContent = new FormUrlEncodedContent(new[]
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
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("CountryCode", oSignupStartInput.CountryCode),
                    new KeyValuePair<string, string>("CountryPhoneCode", oSignupStartInput.CountryPhoneCode),
                    new KeyValuePair<string, string>("DateofBirth", oSignupStartInput.DateofBirth),
                    new KeyValuePair<string, string>("Email", oSignupStartInput.Email),
                    new KeyValuePair<string, string>("FirstName", oSignupStartInput.FirstName),
                    new KeyValuePair<string, string>("FriendReferralCode", oSignupStartInput.FriendReferralCode),
                    new KeyValuePair<string, string>("LastName", oSignupStartInput.LastName),
                    new KeyValuePair<string, string>("PhoneNumber", oSignupStartInput.PhoneNumber),
                    new KeyValuePair<string, string>("PIN", oSignupStartInput.PIN)
                });

                     // The loader is pushed before the request so the failure branches below can
                     // close it with PopPopupAsync, which removes the topmost popup.
                     await Navigation.PushPopupAsync(oPageLoader);
                     System.Net.Http.HttpResponseMessage result = await client.PostAsync("SignupStart", fromUrlEncodedContent);
                     if (result.IsSuccessStatusCode)
                     {
                         this.JsonDe = await result.Content.ReadAsStringAsync();
                         // The raw body is kept in the JsonDe field, while the local dynamic of
                         // the same name holds the parsed object; any ResponseStatus other than
                         // exactly "success" is treated as an error whose text comes from
                         // ResponseError.
                         dynamic JsonDe = JsonConvert.DeserializeObject(this.JsonDe);
                         if (JsonDe.ResponseStatus == "success")
                         {
                             oOTPPopupPage = new OTPPopupPage();

                             // OnOTPDonePageClicked (.4) runs whenever the code popup disappears: it
                             // sends the code to SignupComplete, or only closes the popups after Cancel.
                             oOTPPopupPage.Disappearing += (sender3, e3) => OnOTPDonePageClicked();

                             await Navigation.PushPopupAsync(oOTPPopupPage);
                         } else
                         {
                             string ErrorMessage = JsonDe.ResponseError;
                             // UI calls are marshalled to the main thread, and the loader is
                             // popped without animation before the alert is shown.
                             Device.BeginInvokeOnMainThread(async () =>
                             {
                                 await Navigation.PopPopupAsync(false);
                                 await DisplayAlert("Alert", ErrorMessage, "OK");
                             });
                         }
                     }
                     else
                     {
                         // A non-success HTTP status shows the localized generic message rather
                         // than any text from the server.
                         var ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                         Device.BeginInvokeOnMainThread(async () =>
                         {
                             await Navigation.PopPopupAsync(false);
                             await DisplayAlert("Alert", ErrorMessage, "OK");
                         });
                     }
                 }
               }
               catch (Exception ex)
               {
                   // Removal can throw if the loader was never pushed or is already gone, so that
                   // failure is ignored and the error message is still shown.
                   try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                   Settings.Default.ShowError(ex.Message);
               }
             };
             await Navigation.PushModalAsync(oPinPage);
        }
    }
    }
