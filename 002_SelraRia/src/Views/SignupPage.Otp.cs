/*
 * Completes signup by posting the code typed into the OTP popup to the "SignupComplete" endpoint,
 * together with a transaction ID read from JsonDe and device and token values from Settings. On
 * success it writes the returned session token, device key and email to secure storage and
 * Settings, marks the app as logged in, and replaces this page with LandingPage. Each failure path
 * closes open popups and shows an ErrorMessagePopup. The client and JsonDe must both be set before
 * the handler runs.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;
using Plugin.SecureStorage;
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
        /// The popup's BindingContext holds the entered code; when it is null the handler only
        /// closes popups and sends nothing.
        /// </summary>
        OTPPopupPage oOTPPopupPage;
        /// <summary>
        /// JSON text from an earlier signup step; its ResponseData field is sent as the
        /// TransactionID.
        /// </summary>
        string JsonDe;
        /// <summary>
        /// Shared client; the post uses the relative address "SignupComplete", so the client's base
        /// address decides the host.
        /// </summary>
        HttpClient client;

        async void OnOTPDonePageClicked()
        {
            if (oOTPPopupPage.BindingContext != null)
            {
                // Parsed as dynamic, so a missing or non-string ResponseData is only found out at
                // run time, inside this async void method.
                dynamic dynamicdata = JsonConvert.DeserializeObject(JsonDe);
                string TID = dynamicdata.ResponseData;
                // Whatever object the popup bound is turned into text with ToString and sent as
                // the OTP.
                string OTP_Val = oOTPPopupPage.BindingContext.ToString();

                // RequestData is always sent empty. DeviceToken repeats the DeviceKey value and
                // SessionToken repeats UserToken.
                var postData = new FormUrlEncodedContent(new[]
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
                        new KeyValuePair<string, string>("TransactionID", TID),
                        new KeyValuePair<string, string>("OTP", OTP_Val),
                    });

                // A network failure shows the error popup instead of throwing out of this async
                // void handler.
                HttpResponseMessage response;
                try
                {
                    response = await client.PostAsync("SignupComplete", postData);
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await this.Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        await this.Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Wewereunabletoprocesthisrequest));
                    });
                    return;
                }

                // A non-success HTTP status goes to the generic error below. A success status
                // still needs ResponseStatus in the body to equal "success".
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    dynamic data = JsonConvert.DeserializeObject(content);

                    // Only the exact string "success" counts; any other value, or a missing field,
                    // takes the ResponseError branch.
                    if (data.ResponseStatus == "success")
                    {
                        string dt = data.DeviceToken;
                        string sToken = data.SessionToken;
                        // Each returned value is written to both secure storage and Settings, so
                        // the two hold the same token.
                        CrossSecureStorage.Current.SetValue("UserToken", sToken);
                        Settings.Default.UserToken = sToken;

                        CrossSecureStorage.Current.SetValue("EmailAddress", this.txtEmail.Text);
                        Settings.Default.UserEmail = this.txtEmail.Text;

                        CrossSecureStorage.Current.SetValue("DeviceKey", dt);
                        Settings.Default.DeviceKey = dt;

                        // This second write to the EmailAddress key replaces the txtEmail value
                        // with oSignupStartInput.Email. Settings.UserEmail still keeps the
                        // txtEmail text.
                        CrossSecureStorage.Current.SetValue("EmailAddress", this.oSignupStartInput.Email);

                        // Recording the time, the login flag and an awake state marks the session
                        // as active from this moment.
                        Settings.Default.AppTime = DateTime.Now;
                        Settings.Default.AppLogin = true;
                        Settings.Default.AppSleeping = false;

                        // ShowSuccess2 leaves the pages alone when the popup closes; this method moves
                        // to LandingPage itself below.
                        Settings.Default.ShowSuccess2(AppResources.WelcomeToSelraRia);

                        // Without a TransitionNavigationPage parent the method returns after
                        // saving the credentials, and this page stays on screen.
                        var transitionPage = this.Parent as Effects.TransitionNavigationPage;
                        if (transitionPage == null)
                        {
                            return;
                        }
                        transitionPage.TransitionType = Helpers.TransitionNavigationPage.Enums.TransitionType.SlideFromRight;

                        try
                        {
                            await this.Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        // LandingPage is placed under this page and this page is then popped.
                        // LandingPage becomes the top page and signup leaves the stack.
                        LandingPage signinPageew = new LandingPage();
                        this.Navigation.InsertPageBefore(signinPageew, this);

                        try
                        {
                            await this.Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        await this.Navigation.PopAsync();

                        return;
                    }
                    else
                    {
                        // If Fail >> Hide popup, Show msg 
                        string ErrorMessage = data.ResponseError;

                        // Popup work runs on the main thread. A failure to close popups is ignored
                        // so that the server's error text is still shown.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await this.Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {
                            }

                            await this.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                        });// End main thread - display error msg
                    }// End Display Response msg
                }// End Response is success
                else
                {
                    // If Fail >> Hide popup, Show msg 
                    string ErrorMessage = "";
                    // For a non-success status the response body is not read, and a fixed
                    // localized message is shown instead.
                    ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await this.Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        await this.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                    });// End main thread - display error msg
                }
            }
            else
            {
                // With no entered code, only the open popups are dismissed, and any exception from
                // closing them is ignored.
                try
                {
                    await this.Navigation.PopAllPopupAsync();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
