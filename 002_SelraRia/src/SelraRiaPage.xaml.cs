/*
 * Runs the app's sign-in screen. It fills in any stored email, asks for a PIN on a modal PinPage,
 * and posts form-encoded requests to the "User/" endpoints under Settings.Default.ApiUrl. Login
 * and password reset can each go on to an OTP step, done through OTPPopupPage and a follow-up
 * "Complete" call that echoes the TransactionID from the first response. Each successful path
 * stores the returned tokens in Settings.Default and secure storage, then calls
 * GetAppSettingsGoHome, which fetches the settings lists and pushes LandingPage. Each step runs in
 * a Disappearing handler, so the flow advances only as the user closes each page or popup.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Xamarin.Forms;
using Rg.Plugins.Popup.Events;

using Plugin.DeviceInfo;

using Newtonsoft.Json;

using Plugin.SecureStorage;

using SelraRia.SettingViews;
using SelraRia.Views;
using SelraRia.ViewModels;

using SelraRia.Helpers.TransitionNavigationPage.Enums;

using SelraRia.Effects;

using SelraRia.Helpers;

using Rg.Plugins.Popup.Extensions;

namespace SelraRia
{
    public partial class SelraRiaPage : ContentPage
    {
        /// <summary>
        /// Holds the PIN page from the latest ProcessLogin call, and its handler reads the PIN back
        /// from this object's BindingContext. Forgot_Clicked declares a local of the same name, so
        /// it never touches this field.
        /// </summary>
        PinPage oPinPage;
        /// <summary>
        /// Assigned only in GetAppSettingsGoHome, right before it is pushed, so a new LandingPage
        /// replaces any earlier one each time.
        /// </summary>
        LandingPage oLandingPage;

        /// <summary>
        /// One loader popup is created with the page and pushed again before each login or reset
        /// request. The PopAllPopupAsync calls on the later paths are what take it down again.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        /// <summary>
        /// Fetches the app settings and, on success, navigates to LandingPage. It is the last step
        /// of every successful login, OTP completion, fingerprint result and reset completion.
        /// Because it is async void, callers can neither await it nor see its exceptions, so it
        /// catches everything itself and reports it through Settings.Default.ShowError.
        /// </summary>
        async void GetAppSettingsGoHome()
        {
            try
            {
                // The "as" cast yields null for any other kind of parent rather than throwing.
                TransitionNavigationPage oTransitionNavigationPage = this.Parent as TransitionNavigationPage;

                // If this page is not the direct child of a TransitionNavigationPage, nothing
                // happens: no request is sent, no navigation occurs and no popup is removed.
                if (oTransitionNavigationPage != null)
                {
                    // The trailing slash matters. With a base ending in "Settings/", the relative
                    // "GetSettings" resolves to ".../Settings/GetSettings", whereas without the
                    // slash Uri would replace the last segment.
                    var baseAddress = Settings.Default.ApiUrl + "Settings/";

                    // A new HttpClient is built per call. MaxResponseContentBufferSize caps the
                    // buffered response body at 256000 bytes, and a larger body makes the request
                    // throw into the outer catch.
                    var AppSettingClient = new HttpClient()
                    {
                        MaxResponseContentBufferSize = 256000,
                        BaseAddress = new Uri(baseAddress)
                    };

                    // These are the device and session fields every request in this file sends.
                    // DeviceToken carries the same DeviceKey value and SessionToken the same
                    // UserToken value. RequestData is empty because this call has no payload.
                    Dictionary<string, string> values = new Dictionary<string, string> {
                        { "DevicePlatform", Settings.Default.DevicePlatform },
                        { "DeviceVersion", Settings.Default.DeviceVersion },
                        { "SelraRiaAppVersion", Settings.Default.AppVersion },
                        { "SelraRiaAppVersionName", Settings.Default.AppBuild },
                        { "DeviceKey", Settings.Default.DeviceKey },
                        { "DeviceToken", Settings.Default.DeviceKey },
                        { "DeviceLanguage", Settings.Default.DeviceLanguage },
                        { "DeviceID", Settings.Default.DeviceID },
                        { "RequestData", "" },
                        { "UserToken", Settings.Default.UserToken },
                        { "SessionToken", Settings.Default.UserToken }
                    };

                    // The pairs are sent as application/x-www-form-urlencoded fields, not as a
                    // JSON body.
                    var content = new FormUrlEncodedContent(values);

                    // A non-success HTTP status does not throw here and is handled by the
                    // IsSuccessStatusCode check. Network failures do throw and land in the outer
                    // catch.
                    var responseMessage = await AppSettingClient.PostAsync("GetSettings", content);

                    if (responseMessage.IsSuccessStatusCode)
                    {
                        var jsonString = await responseMessage.Content.ReadAsStringAsync();

                        // The body is parsed into a dynamic JSON token, so fields such as
                        // ResponseStatus are looked up by name at runtime.
                        dynamic JsonDe = JsonConvert.DeserializeObject(jsonString);

                        // Only the exact string "success" counts. Any other status takes the else
                        // branch and shows the server's ResponseError.
                        if (JsonDe.ResponseStatus == "success")
                        {
                            // Six lists from the response are copied into Settings.Default before
                            // LandingPage is created, so they are already set when it is
                            // constructed.
                            Settings.Default.FeesData = JsonDe.Fees;
                            Settings.Default.BankList = JsonDe.Banks;
                            Settings.Default.MobilePmts = JsonDe.MobilePayments;
                            Settings.Default.MobileMons = JsonDe.MobileMoneys;
                            Settings.Default.Retailers = JsonDe.Retailers;
                            Settings.Default.Countries = JsonDe.Countries;

                            // This is set before PushAsync so that the push below uses the
                            // slide-from-right transition.
                            oTransitionNavigationPage.TransitionType = TransitionType.SlideFromRight;

                            // Pops the loader and any other popup before showing the landing page.
                            // A failure to pop is swallowed so that navigation still goes ahead.
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            { }

                            // PushAsync keeps this login page beneath LandingPage on the
                            // navigation stack.
                            oLandingPage = new LandingPage();
                            await Navigation.PushAsync(oLandingPage);

                            // The three session markers are written only after the push has
                            // completed, so a failed push leaves them unchanged.
                            Settings.Default.AppTime = DateTime.Now;
                            Settings.Default.AppLogin = true;
                            Settings.Default.AppSleeping = false;
                        }
                        else
                        {
                            // The server's own error text is shown exactly as returned.
                            string ErrorMessage = JsonDe.ResponseError;

                            // The popup changes are queued on the main thread, and the pop runs
                            // first so the loader is gone before the error popup appears.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                try
                                {
                                    await Navigation.PopAllPopupAsync(true);
                                }
                                catch (Exception)
                                { }

                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                            });
                        }
                    }
                    else
                    {
                        // An HTTP-level failure shows a generic localized message instead of
                        // server text, since no body is read.
                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            { }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request, the JSON parsing or the navigation all end up here.
                Settings.Default.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Shows the PIN page and, once it closes, runs the login with the PIN it produced. This
        /// method itself returns after PushModalAsync, and all network work happens later in the
        /// Disappearing handler.
        /// </summary>
        async void ProcessLogin()
        {
            int var = 1;

            try
            {
                string SaveEmail = "";

                // Checking HasKey first means a missing key simply leaves SaveEmail empty.
                if (CrossSecureStorage.Current.HasKey("EmailAddress"))
                {
                    SaveEmail = CrossSecureStorage.Current.GetValue("EmailAddress");
                }

                if (string.IsNullOrWhiteSpace(SaveEmail))
                {
                    var = 1;
                }
                else
                {
                    if (!SaveEmail.Equals(txtEmail.Text))
                    {
                        var = 3;
                    }
                }

                oPinPage = new PinPage(var);

                // The handler is attached before the modal push so that it fires when the PIN page
                // closes. The result is read from BindingContext and cast to string.
                oPinPage.Disappearing += async (sender2, e2) =>
                {
                    string pin = (string)oPinPage.BindingContext;

                    // An empty or whitespace result only shows an alert. No request is made, and
                    // the user has to start the login again.
                    if (string.IsNullOrWhiteSpace(pin))
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await DisplayAlert("Alert", "Please Provide a Pin Code", "OK");
                        });
                    }
                    else
                    {
                        // The literal "FingerprintSuccess" skips the Login call entirely. It goes
                        // straight to fetching settings with whatever tokens Settings.Default
                        // already holds.
                        if (pin == "FingerprintSuccess")
                        {
                            GetAppSettingsGoHome();
                        }
                        else
                        {
                            // As in GetAppSettingsGoHome, the trailing slash keeps "Login" and
                            // "LoginComplete" under the "User/" segment.
                            var baseAddress = Settings.Default.ApiUrl + "User/";

                            // The OTP handler below also captures this client and reuses it for
                            // LoginComplete.
                            var AppUserClient = new HttpClient()
                            {
                                MaxResponseContentBufferSize = 256000,
                                BaseAddress = new Uri(baseAddress)
                            };

                            var Crerential = JsonConvert.SerializeObject(new Dictionary<string, object> {
                                { "Username", txtEmail.Text },
                                { "PIN", pin }
                            });

                            // Apart from RequestData, these fields match the GetSettings request,
                            // and the UserToken sent is whatever was held before this login.
                            Dictionary<string, string> values = new Dictionary<string, string> {
                                { "DevicePlatform", Settings.Default.DevicePlatform },
                                { "DeviceVersion", Settings.Default.DeviceVersion },
                                { "SelraRiaAppVersion", Settings.Default.AppVersion },
                                { "SelraRiaAppVersionName", Settings.Default.AppBuild },
                                { "DeviceKey", Settings.Default.DeviceKey },
                                { "DeviceToken", Settings.Default.DeviceKey },
                                { "DeviceLanguage", Settings.Default.DeviceLanguage },
                                { "DeviceID", Settings.Default.DeviceID },
                                { "RequestData", Crerential },
                                { "UserToken", Settings.Default.UserToken },
                                { "SessionToken", Settings.Default.UserToken }
                            };

                            #region Start of User Authenticate login call ------>

                            // The loader goes up before the request. Later paths remove it with
                            // PopAllPopupAsync, and the success path does so through
                            // GetAppSettingsGoHome.
                            await Navigation.PushPopupAsync(oPageLoader);

                            // This handler runs after ProcessLogin has already returned, so its
                            // network and parsing errors need this inner try to be caught at all.
                            try
                            {
                                var content = new FormUrlEncodedContent(values);

                                // The relative "Login" resolves against the client's base, ending
                                // in ".../User/Login".
                                var responseMessage = await AppUserClient.PostAsync("Login", content);

                                if (responseMessage.IsSuccessStatusCode)
                                {
                                    var jsonString = await responseMessage.Content.ReadAsStringAsync();

                                    dynamic JsonDe = JsonConvert.DeserializeObject(jsonString);

                                    // A plain "success" means no OTP step follows, and the session
                                    // token is applied at once.
                                    if (JsonDe.ResponseStatus == "success")
                                    {
                                        string UserToken = JsonDe.SessionToken;

                                        // The token is set in memory for the GetSettings call
                                        // below and also persisted to secure storage.
                                        Settings.Default.UserToken = UserToken;

                                        CrossSecureStorage.Current.SetValue("UserToken", UserToken);
                                        // The typed email is saved so that the next launch
                                        // pre-fills it and compares against it.
                                        Settings.Default.UserEmail = txtEmail.Text;

                                        CrossSecureStorage.Current.SetValue("EmailAddress", txtEmail.Text);

                                        // The loader is still showing at this point, and
                                        // GetAppSettingsGoHome pops it once the settings arrive.
                                        GetAppSettingsGoHome();
                                    }
                                    else
                                    {
                                        // Status "100" is the one non-success status that leads on
                                        // to the OTP step instead of an error popup.
                                        if (JsonDe.ResponseStatus == "100")
                                        {
                                            // The OTP popup stacks on top of the loader. The
                                            // handler below is attached after the push and runs
                                            // when the popup disappears.
                                            OTPPopupPage oOTPPopupPage = new OTPPopupPage();

                                            await Navigation.PushPopupAsync(oOTPPopupPage);

                                            oOTPPopupPage.Disappearing += async (object sender3, EventArgs e3) =>
                                            {
                                              try
                                              {
                                                // ResponseData from the first Login response is the
                                                // transaction ID that LoginComplete must echo back.
                                                // It is captured from the outer JsonDe.
                                                string TransactionID = JsonDe.ResponseData;

                                                // With a null BindingContext, the popups are just
                                                // cleared and no LoginComplete request is sent.
                                                if (oOTPPopupPage.BindingContext != null)
                                                {
                                                    // ToString is used instead of a cast, so any
                                                    // non-null value is sent as the OTP text.
                                                    string OTP = (oOTPPopupPage.BindingContext).ToString();

                                                    // This has the same device fields as the Login call,
                                                    // but RequestData is empty and TransactionID and OTP
                                                    // are added at the end.
                                                    Dictionary<string, string> LoginComplete = new Dictionary<string, string> {
                                                        { "DevicePlatform", Settings.Default.DevicePlatform },
                                                        { "DeviceVersion", Settings.Default.DeviceVersion },
                                                        { "SelraRiaAppVersion", Settings.Default.AppVersion },
                                                        { "SelraRiaAppVersionName", Settings.Default.AppBuild },
                                                        { "DeviceKey", Settings.Default.DeviceKey },
                                                        { "DeviceToken", Settings.Default.DeviceKey },
                                                        { "DeviceLanguage", Settings.Default.DeviceLanguage },
                                                        { "DeviceID", Settings.Default.DeviceID },
                                                        { "RequestData", "" },
                                                        { "UserToken", Settings.Default.UserToken },
                                                        { "SessionToken", Settings.Default.UserToken },
                                                        { "TransactionID", TransactionID },
                                                        { "OTP", OTP }
                                                    };

                                                    var Logincontent = new FormUrlEncodedContent(LoginComplete);

                                                    // The client captured from the enclosing handler is
                                                    // reused, so this resolves to
                                                    // ".../User/LoginComplete".
                                                    var LogincompleteresponseMessage = await AppUserClient.PostAsync("LoginComplete", Logincontent);

                                                    if (LogincompleteresponseMessage.IsSuccessStatusCode)
                                                    {
                                                        var jsonString2 = await LogincompleteresponseMessage.Content.ReadAsStringAsync();

                                                        dynamic JsonDe2 = JsonConvert.DeserializeObject(jsonString2);

                                                        // On this path the server's DeviceToken also
                                                        // replaces DeviceKey. Storing both DeviceKey and
                                                        // UserToken is what lets the constructor's
                                                        // auto-login check pass on the next launch.
                                                        if (JsonDe2.ResponseStatus == "success")
                                                        {
                                                            string SessionTokenuserTocken = JsonDe2.SessionToken;

                                                            string DeviceToken = JsonDe2.DeviceToken;

                                                            // The in-memory values are updated first, so the
                                                            // GetSettings request sent next already carries the
                                                            // new tokens.
                                                            Settings.Default.UserToken = SessionTokenuserTocken;

                                                            Settings.Default.DeviceKey = DeviceToken;

                                                            CrossSecureStorage.Current.SetValue("DeviceKey", DeviceToken);

                                                            CrossSecureStorage.Current.SetValue("UserToken", SessionTokenuserTocken);

                                                            // The email is persisted together with the tokens so
                                                            // the next launch pre-fills the same address.
                                                            CrossSecureStorage.Current.SetValue("EmailAddress", txtEmail.Text);

                                                            GetAppSettingsGoHome();
                                                        }
                                                        else
                                                        {
                                                            // The error text from LoginComplete replaces the
                                                            // loader and any remaining popup.
                                                            string ErrorMessage = JsonDe2.ResponseError;

                                                            Device.BeginInvokeOnMainThread(async () =>
                                                            {
                                                                try
                                                                {
                                                                    await Navigation.PopAllPopupAsync(true);
                                                                }
                                                                catch (Exception)
                                                                { }

                                                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                                            });
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An HTTP failure of LoginComplete gets the same
                                                        // generic localized message as the other calls.
                                                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                                                        Device.BeginInvokeOnMainThread(async () =>
                                                        {
                                                            try
                                                            {
                                                                await Navigation.PopAllPopupAsync(true);
                                                            }
                                                            catch (Exception)
                                                            { }

                                                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                                        });
                                                    }
                                                }
                                                else
                                                {
                                                    // Pops the loader and any remaining popups, leaving
                                                    // the user on the login screen with nothing sent.
                                                    try
                                                    {
                                                        await Navigation.PopAllPopupAsync(true);
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                              }
                                              catch (Exception ex)
                                              {
                                                  // Errors in the OTP stage, including a failed
                                                  // request or a missing field, are reported through
                                                  // ShowError.
                                                  Settings.Default.ShowError(ex.Message);
                                              }
                                            };
                                        }
                                        else
                                        {
                                            // Any status other than "success" or "100" shows the
                                            // server's ResponseError.
                                            string ErrorMessage = JsonDe.ResponseError;

                                            Device.BeginInvokeOnMainThread(async () =>
                                            {
                                                try
                                                {
                                                    await Navigation.PopAllPopupAsync(true);
                                                }
                                                catch (Exception)
                                                { }

                                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    // An HTTP failure of the Login call itself shows the generic
                                    // localized message.
                                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        try
                                        {
                                            await Navigation.PopAllPopupAsync(true);
                                        }
                                        catch (Exception)
                                        { }

                                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                    });
                                }
                            }
                            catch (Exception ex)
                            {
                                // The exception text is shown in the same error popup used for
                                // server errors, not through ShowError.
                                string ErrorMessage = ex.Message;

                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    try
                                    {
                                        await Navigation.PopAllPopupAsync(true);
                                    }
                                    catch (Exception)
                                    { }

                                    await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                });
                            }

                            #endregion
                        }
                    }
                };

                // The modal push is the last step, and ProcessLogin goes back to its caller at
                // this await.
                await Navigation.PushModalAsync(oPinPage);

            }
            catch (Exception ex)
            {
                // This covers only the secure-storage reads, the PinPage setup and the modal push.
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Login button handler: an empty email shows a localized error popup, and otherwise
        /// ProcessLogin starts without being awaited. An email of only spaces passes this check.
        /// </summary>
        async void Handle_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                await Navigation.PushPopupAsync(new ErrorMessagePopup(Resx.AppResources.EnterAnEmailAddress));
            }
            else
            {
                ProcessLogin();
            }
        }

        /// <summary>
        /// Runs the password reset: a PIN page in mode 0, then ForgotPasswordStart, an OTP popup,
        /// ForgotPasswordComplete and finally GetAppSettingsGoHome. Unlike ProcessLogin, the OTP
        /// step always follows a "success" from the first call.
        /// </summary>
        async void Forgot_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A local variable, so the oPinPage field that ProcessLogin uses is left
                // untouched.
                PinPage oPinPage = new PinPage(0);

                oPinPage.Disappearing += async (sender2, e2) =>
                {
                  try
                  {
                    // The new PIN is read back from BindingContext by casting to string, just as
                    // in ProcessLogin.
                    string pin = (string)oPinPage.BindingContext;

                    // An empty result only shows the alert, and no reset request is sent.
                    if (string.IsNullOrWhiteSpace(pin))
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await DisplayAlert("Alert", "Please Provide a Pin Code", "OK");
                        });
                    }
                    else
                    {
                        // The trailing slash keeps both reset endpoints under "User/".
                        var baseAddress = Settings.Default.ApiUrl + "User/";

                        var Forgotclient = new HttpClient()
                        {
                            MaxResponseContentBufferSize = 256000,
                            BaseAddress = new Uri(baseAddress)
                        };

                        // The email and PIN go into RequestData as a JSON string, and the same two
                        // values are also sent as top-level Email and PIN fields.
                        var Emailcontent = JsonConvert.SerializeObject(new Dictionary<string, object> {
                            { "Username", txtEmail.Text },
                            { "PIN", pin }
                        });

                        // This has the shared device fields plus Email and PIN at the start. The
                        // dictionary order only affects the order of the encoded fields.
                        Dictionary<string, string> ForgotStart = new Dictionary<string, string> {

                            { "Email", txtEmail.Text },
                            { "PIN", pin },
                            { "DevicePlatform", Settings.Default.DevicePlatform },
                            { "DeviceVersion", Settings.Default.DeviceVersion },
                            { "SelraRiaAppVersion", Settings.Default.AppVersion },
                            { "SelraRiaAppVersionName", Settings.Default.AppBuild },
                            { "DeviceKey", Settings.Default.DeviceKey },
                            { "DeviceToken", Settings.Default.DeviceKey },
                            { "DeviceLanguage", Settings.Default.DeviceLanguage },
                            { "DeviceID", Settings.Default.DeviceID },
                            { "RequestData", Emailcontent },
                            { "UserToken", Settings.Default.UserToken },
                            { "SessionToken", Settings.Default.UserToken }
                        };

                        // The outer try only covers setup and the modal push, so this handler has
                        // its own.
                        await Navigation.PushPopupAsync(oPageLoader);

                        // The body is form-encoded like every other request in this file.
                        var Startcontent = new FormUrlEncodedContent(ForgotStart);

                        // Resolves to ".../User/ForgotPasswordStart", and a non-success status is
                        // handled below rather than thrown.
                        var ForgotStartresponseMessage = await Forgotclient.PostAsync("ForgotPasswordStart", Startcontent);

                        if (ForgotStartresponseMessage.IsSuccessStatusCode)
                        {
                            var jsonString = await ForgotStartresponseMessage.Content.ReadAsStringAsync();

                            dynamic JsonDe = JsonConvert.DeserializeObject(jsonString);

                            // Here "success" is the status that opens the OTP step.
                            if (JsonDe.ResponseStatus == "success")
                            {
                                // The popup stacks above the loader, and its handler is attached
                                // right after the push.
                                OTPPopupPage oOTPPopupPage = new OTPPopupPage();

                                await Navigation.PushPopupAsync(oOTPPopupPage);

                                oOTPPopupPage.Disappearing += async (object sender3, EventArgs e3) =>
                                {
                                  try
                                  {
                                    // With a null BindingContext, the popups are only cleared and
                                    // nothing is sent.
                                    if (oOTPPopupPage.BindingContext != null)
                                    {
                                        // ResponseData from ForgotPasswordStart is captured from
                                        // the outer JsonDe and sent back as the transaction ID.
                                        string TransactionID = JsonDe.ResponseData;
                                        // ToString accepts any non-null value as the OTP.
                                        string OTP = (oOTPPopupPage.BindingContext).ToString();

                                        #region New OTP NEW Content home POST Method

                                        // A KeyValuePair list rather than a Dictionary.
                                        // FormUrlEncodedContent accepts either, and the fields
                                        // match the LoginComplete body.
                                        var Otpcontent = new List<KeyValuePair<string, string>>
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
                                            new KeyValuePair<string, string>("TransactionID", TransactionID),
                                            new KeyValuePair<string, string>("OTP", OTP)
                                        };

                                        #endregion

                                        // These pairs become the form-encoded body for the
                                        // completion call.
                                        var OTPcontent = new FormUrlEncodedContent(Otpcontent);

                                        // Forgotclient, captured from the enclosing handler, sends
                                        // this to ".../User/ForgotPasswordComplete".
                                        var ForgotCompleteresponseMessage = await Forgotclient.PostAsync("ForgotPasswordComplete", OTPcontent);

                                        if (ForgotCompleteresponseMessage.IsSuccessStatusCode)
                                        {
                                            var jsonString2 = await ForgotCompleteresponseMessage.Content.ReadAsStringAsync();

                                            dynamic JsonDe2 = JsonConvert.DeserializeObject(jsonString2);

                                            if (JsonDe2.ResponseStatus == "success")
                                            {
                                                // On success, the new tokens go to Settings, which
                                                // GetAppSettingsGoHome and LandingPage send, and to
                                                // secure storage.
                                                string DeviceToken = JsonDe2.DeviceToken;

                                                string UserToken = JsonDe2.SessionToken;

                                                Settings.Default.UserToken = UserToken;
                                                Settings.Default.DeviceKey = DeviceToken;

                                                CrossSecureStorage.Current.SetValue("DeviceKey", DeviceToken);
                                                CrossSecureStorage.Current.SetValue("UserToken", UserToken);

                                                // The email is stored as well, so the next launch
                                                // pre-fills it and the PIN page mode stays 1.
                                                CrossSecureStorage.Current.SetValue("EmailAddress", txtEmail.Text);

                                                // The loader and OTP popups are still up, and
                                                // GetAppSettingsGoHome pops them before pushing
                                                // LandingPage.
                                                GetAppSettingsGoHome();
                                            }
                                            else
                                            {
                                                // The server's error text from the completion call
                                                // is shown after the popups are cleared.
                                                string ErrorMessage = JsonDe2.ResponseError;

                                                Device.BeginInvokeOnMainThread(async () =>
                                                {
                                                    try
                                                    {
                                                        await Navigation.PopAllPopupAsync(true);
                                                    }
                                                    catch (Exception)
                                                    { }

                                                    await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                                });
                                            }
                                        }
                                        else
                                        {
                                            // An HTTP failure of ForgotPasswordComplete shows the
                                            // generic localized message.
                                            string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                                            Device.BeginInvokeOnMainThread(async () =>
                                            {
                                                try
                                                {
                                                    await Navigation.PopAllPopupAsync(true);
                                                }
                                                catch (Exception)
                                                { }

                                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Clears the loader and any remaining popups, leaving the
                                        // user on the login screen.
                                        try
                                        {
                                            await Navigation.PopAllPopupAsync(true);
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                  }
                                  catch (Exception ex)
                                  {
                                      // Errors in the OTP stage of the reset end up here.
                                      Settings.Default.ShowError(ex.Message);
                                  }
                                };
                            }
                            else
                            {
                                // Any status other than "success" from ForgotPasswordStart shows
                                // the server's ResponseError.
                                string ErrorMessage = JsonDe.ResponseError;

                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    try
                                    {
                                        await Navigation.PopAllPopupAsync(true);
                                    }
                                    catch (Exception)
                                    { }

                                    await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                                });
                            }
                        }
                        else
                        {
                            // An HTTP failure of ForgotPasswordStart shows the generic localized
                            // message.
                            string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                try
                                {
                                    await Navigation.PopAllPopupAsync(true);
                                }
                                catch (Exception)
                                { }

                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                            });
                        }
                    }
                  }
                  catch (Exception ex)
                  {
                      // Catches errors from the PIN cast, the ForgotPasswordStart request and the
                      // JSON reads.
                      Settings.Default.ShowError(ex.Message);
                  }
                };

                // The modal push is the last step, and everything after it runs in the
                // Disappearing handler.
                await Navigation.PushModalAsync(oPinPage);
            }
            catch (Exception ex)
            {
                // This covers only the PinPage setup and the modal push.
                Settings.Default.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Pushes SignupPage onto the navigation stack above this page.
        /// </summary>
        async void Signup_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SignupPage());
        }

        /// <summary>
        /// Builds the page, fills in any stored email and, when both tokens are stored, starts the
        /// login at once.
        /// </summary>
        public SelraRiaPage()
        {
            InitializeComponent();

            // The page's own Navigation is handed to MainPageViewModel.
            BindingContext = new MainPageViewModel(Navigation);

            // Hides the navigation bar for this page.
            NavigationPage.SetHasNavigationBar(this, false);

            #region Custom Email Address for check ...

            // The stored email fills the field before the auto-login check, so ProcessLogin
            // compares it with itself and keeps mode 1.
            if (CrossSecureStorage.Current.HasKey("EmailAddress"))
            {
                txtEmail.Text = CrossSecureStorage.Current.GetValue("EmailAddress");
            }

            #endregion

            // Auto-login requires both keys. DeviceKey is stored only by the OTP completion paths,
            // so a login that never went through OTP does not trigger this on the next launch.
            if (CrossSecureStorage.Current.HasKey("DeviceKey") && CrossSecureStorage.Current.HasKey("UserToken"))
            {
                // This runs during construction, before the page has appeared, and is not awaited.
                ProcessLogin();
            }

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Refreshed each time the page appears, with the version read from CrossDeviceInfo.
            lblVersion.Text = "App Version : " + CrossDeviceInfo.Current.AppVersion;
        }

        async void About_Clicked(object sender, EventArgs e)
        {
            // AboutOptionPopup is pushed as a regular page, with animation, onto the navigation
            // stack.
            await Navigation.PushAsync(new AboutOptionPopup(), true);
        }

    }
}
