/*
 * Runs a four-digit PIN entry screen that either hands a PIN back and closes, or, in sign-in mode
 * (type 2), signs the user in with it. The keypad handlers keep PinCode and PinNumber in step and
 * redraw four indicators through PinColours; OnOK then exposes the code through BindingContext and
 * either closes the page or calls ProcessLogin. OnAppearing may first offer fingerprint unlock
 * when a user token is stored. The fingerprint and PIN sign-in paths end in
 * GetAppSettingsAndClose, which fetches settings, clears popups, closes the modal page and marks
 * the app as logged in. One loader popup instance is shared by these steps: it is pushed before
 * network work and cleared by the step that finishes or fails.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace SelraRia.Views
{
    public partial class PinPage : ContentPage
    {
        /// <summary>
        /// Number of digits entered so far, held between 0 and 4 by OnSelectNumber and OnDelete;
        /// PinColours reads it to decide which indicators look filled.
        /// </summary>
        int PinNumber = 0;
        /// <summary>
        /// Entered digits in order; OnSelectNumber appends one button text per counted press and
        /// OnDelete trims one, so it follows PinNumber.
        /// </summary>
        string PinCode = "";
        /// <summary>
        /// Mode from the constructor: 0 asks for a new PIN, 3 asks for the current PIN with the
        /// placeholder image, 2 signs in, and any other value looks like 2 on screen but closes on
        /// OK instead of signing in.
        /// </summary>
        int oType = 0;

        /// <summary>
        /// A single loader popup reused by the fingerprint and PIN paths; RemovePopupPageAsync
        /// below needs this same instance to find the one that was pushed.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        /// <summary>The modes the constructor takes.</summary>
        public static class PinVerify
        {
            /// <summary>
            /// The only named mode; the code below also tests modes 2 and 3, which have no constant
            /// here.
            /// </summary>
            public const int CustomerRegistration = 0;
        }

        public PinPage(int intType)
        {
            // Exceptions while building the page are swallowed; if InitializeComponent throws,
            // oType is never assigned and stays 0.
            try
            {
                InitializeComponent();
                NavigationPage.SetHasNavigationBar(this, false);
                oType = intType;
            }
            catch (Exception)
            {
            }
        }
        protected async override void OnAppearing()
        {

            try
            {
                base.OnAppearing();

                // Cleared on each appearance, so the app counts as not logged in until
                // GetAppSettingsAndClose sets it back to true.
                Helpers.Settings.Default.AppLogin = false;
                // New-PIN mode shows the placeholder image and never offers fingerprint unlock.
                if (oType == 0)
                {
                    imgUser.IsVisible = false;
                    imgHolder.IsVisible = true;

                    lblInstruction.Text = Resx.AppResources.EnterYourNewPIN;
                }
                else if (oType == 3)
                {
                    imgUser.IsVisible = false;
                    imgHolder.IsVisible = true;

                    lblInstruction.Text = Resx.AppResources.EnterYourCurrentPIN;
                }
                else
                {
                    // Remaining modes, sign-in included, try to show the stored profile picture
                    // and may offer fingerprint unlock.
                    lblInstruction.Text = Resx.AppResources.EnterYourCurrentPIN;
                    if (Plugin.SecureStorage.CrossSecureStorage.Current.HasKey("ProfilePicture"))
                    {
                        string strPP = Plugin.SecureStorage.CrossSecureStorage.Current.GetValue("ProfilePicture");
                        // A stored literal "null" text is treated as no picture, so it falls
                        // through to the placeholder.
                        if (strPP == "null")
                            strPP = "";
                        if (!string.IsNullOrEmpty(strPP))
                        {
                            // A value that is not an absolute URI makes the Uri constructor throw;
                            // the catch shows the placeholder instead of failing the page.
                            try
                            {
                                imgUser.Source = ImageSource.FromUri(new Uri(strPP));
                                imgUser.IsVisible = true;
                                imgHolder.IsVisible = false;
                            }
                            catch (Exception)
                            {
                                imgUser.IsVisible = false;
                                imgHolder.IsVisible = true;
                            }
                        }
                        else
                        {
                            imgUser.IsVisible = false;
                            imgHolder.IsVisible = true;
                        }

                    }
                    else
                    {
                        imgUser.IsVisible = false;
                        imgHolder.IsVisible = true;
                    }
                    // Fingerprint is offered only when a UserToken key exists and its value is not
                    // blank; ProcessLogin writes that key after a successful sign-in.
                    if (Plugin.SecureStorage.CrossSecureStorage.Current.HasKey("UserToken") && !string.IsNullOrWhiteSpace(Plugin.SecureStorage.CrossSecureStorage.Current.GetValue("UserToken")))
                    {
                        var request = new Plugin.Fingerprint.Abstractions.AuthenticationRequestConfiguration(Resx.AppResources.Givemeyourbestfinger, "I need to unlock the App!")
                        {
                            AllowAlternativeAuthentication = true,
                            CancelTitle = "Cancel",
                            ConfirmationRequired = true,
                            FallbackTitle = Resx.AppResources.Givemeyourbestfinger,
                            HelpTexts = { Dirty = Resx.AppResources.Givemeyourbestfinger, Insufficient = "Insufficient, please retry", MovedTooFast = "MovedTooFast, please retry", MovedTooSlow = "MovedTooSlow, please retry", Partial = "Partially captured, please retry" }
                        };
                        // Any failure from the fingerprint call is ignored, and a result that is
                        // not authenticated does nothing, leaving the keypad as the way in.
                        try
                        {
                            var result = await Plugin.Fingerprint.CrossFingerprint.Current.AuthenticateAsync(request);

                            if (result.Authenticated)
                            {
                                // In sign-in mode the loader popup stays open. GetAppSettingsAndClose
                                // removes it with PopAllPopupAsync once settings arrive.
                                await Navigation.PushPopupAsync(oPageLoader);
                                // Marks the outcome as fingerprint rather than a typed PIN; OnOK
                                // puts the four digits here instead.
                                BindingContext = "FingerprintSuccess";
                                // GetAppSettingsAndClose is not awaited; it runs on by itself and
                                // closes this page when settings arrive.
                                if (oType == 2)
                                {
                                    GetAppSettingsAndClose();
                                }
                                else
                                {
                                    // Other modes drop the loader and close at once, leaving
                                    // BindingContext as FingerprintSuccess.
                                    await Navigation.RemovePopupPageAsync(oPageLoader);
                                    await Navigation.PopModalAsync();
                                }
                            }
                        }
                        catch
                        {

                        }




                    }
                }
            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Loads server settings after a successful sign-in and closes the page. It is called
        /// unawaited from the fingerprint, PIN and code-confirmation paths, so it must report its
        /// own errors through ShowError. It expects the loader popup to be open and clears it with
        /// PopAllPopupAsync on both success and HTTP failure.
        /// </summary>
        async void GetAppSettingsAndClose()
        {
            string ErrorMessage;
            try
            {


                // Plain string concatenation, so ApiUrl needs its own trailing slash; with the
                // slash after Settings, the relative GetSettings below resolves to ApiUrl +
                // "Settings/GetSettings".
                Uri Base = new Uri(SelraRia.Helpers.Settings.Default.ApiUrl + "Settings/");

                HttpClient SelraRiaAPI = new HttpClient();
                // Caps the buffered response at 1024 * 250 = 256,000 bytes; a larger body makes
                // the read fail and lands in the outer catch.
                SelraRiaAPI.MaxResponseContentBufferSize = 1024 * 250;
                SelraRiaAPI.BaseAddress = Base;


                // Device and session fields sent as a form; DeviceToken carries the DeviceKey
                // value, SessionToken carries the UserToken value, and RequestData is empty for
                // this call.
                var requestContent = new FormUrlEncodedContent(new[]
                                   {
                                        new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                                        new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                                        new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                                         new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                                        new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                        new KeyValuePair<string, string>("RequestData", ""),
                                        new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken)
                    });

                var response = await SelraRiaAPI.PostAsync("GetSettings", requestContent);

                if (response.IsSuccessStatusCode)
                {
                    // Read as a dynamic JSON object; the four properties below are copied into
                    // settings as they come.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    Helpers.Settings.Default.FeesData = JsonDe.Fees;
                    Helpers.Settings.Default.BankList = JsonDe.Banks;
                    Helpers.Settings.Default.MobilePmts = JsonDe.MobilePayments;
                    Helpers.Settings.Default.Retailers = JsonDe.Retailers;

                    try
                    {

                        // Clears the loader pushed by the caller; a failure here is ignored so the
                        // page still closes.
                        await Navigation.PopAllPopupAsync();
                    }
                    catch (Exception)
                    {

                    }

                    // The login flags are set only after the modal page is gone, so AppLogin
                    // becomes true only on this success path.
                    await Navigation.PopModalAsync();
                    Helpers.Settings.Default.AppTime = DateTime.Now;

                    Helpers.Settings.Default.AppLogin = true;
                    Helpers.Settings.Default.AppSleeping = false;
                }
                else
                {
                    // Taken before the UI callback so the lambda shows the localized generic
                    // message.
                    ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                    // Clears all popups, the loader included, then shows the error on the main
                    // thread; this page stays open so the user can retry.
                    Device.BeginInvokeOnMainThread(async () =>
                    {

                        try
                        {

                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {

                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                    });
                }


            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Signs in with a typed PIN; the parameter shadows the PinCode field. The first reply
        /// either completes sign-in ("success"), asks for a one-time code ("100"), or carries an
        /// error, and both success routes end in GetAppSettingsAndClose. It is async void, so the
        /// outer catch is what reports unexpected failures.
        /// </summary>
        async private void ProcessLogin(string PinCode)
        {
            try
            {
                // A blank code stops here with an alert and sends no request.
                if (string.IsNullOrWhiteSpace(PinCode))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("Alert", "Please Provide a Pin Code", "OK");
                    });
                }
                else
                {

                    string Email = Plugin.SecureStorage.CrossSecureStorage.Current.GetValue("EmailAddress");

                    Uri Base = new Uri(SelraRia.Helpers.Settings.Default.ApiUrl + "User/");

                    HttpClient SelraRiaAPI = new HttpClient();
                    SelraRiaAPI.MaxResponseContentBufferSize = 1024 * 250;
                    SelraRiaAPI.BaseAddress = Base;

                    // Credentials go as a JSON string inside the RequestData form field, shaped
                    // like {"Username":"...","PIN":"1234"}.
                    var JsonObj = JsonConvert.SerializeObject(new Dictionary<string, object>
                  {
                    { "Username", Email },
                    { "PIN", PinCode }

                });
                    var requestContent = new FormUrlEncodedContent(new[]
                                       {
                        new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                                        new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                                        new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                                         new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                                        new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                        new KeyValuePair<string, string>("RequestData", JsonObj),
                                        new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken)
                    });

                    // Loader goes up before the request; on success GetAppSettingsAndClose clears
                    // it, and each error branch below clears it with PopAllPopupAsync.
                    await Navigation.PushPopupAsync(oPageLoader);

                    var response = await SelraRiaAPI.PostAsync("Login", requestContent);


                    if (response.IsSuccessStatusCode)
                    {

                        var resJSONSTring = await response.Content.ReadAsStringAsync();


                        dynamic JsonDe = JsonConvert.DeserializeObject(resJSONSTring);
                        if (JsonDe.ResponseStatus == "success")
                        {


                            // The new session token is saved in secure storage, which lets
                            // OnAppearing offer fingerprint next time, and in settings, which
                            // GetAppSettingsAndClose sends as UserToken.
                            var StrToken = (string)JsonDe.SessionToken;
                            Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("UserToken", StrToken);
                            Helpers.Settings.Default.UserToken = StrToken;


                            GetAppSettingsAndClose();


                        }
                        else if (JsonDe.ResponseStatus == "100")
                        {


                            // Status "100" leads to a second step: a code popup, then a
                            // LoginComplete call that finishes sign-in.
                            var oPresenter = new OTPPopupPage();

                            await Navigation.PushPopupAsync(oPresenter);
                            // The handler is attached after the push and runs when the code popup
                            // closes, whether or not a code was entered. It reads the typed code
                            // from the popup's BindingContext; when that is null (cancelled), the
                            // catch below shows the error instead of the app crashing.
                            oPresenter.Disappearing += async (sender3, e3) =>
                            {
                              try
                              {


                                // ResponseData from the first reply is sent back as TransactionID
                                // so the server can match the code to this login.
                                string ReferenceID = (string)JsonDe.ResponseData;
                                string OTP = oPresenter.BindingContext.ToString();
                                var requestContent2 = new FormUrlEncodedContent(new[]
                              {
                                        new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                                        new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                                        new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                                         new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                                        new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                       new KeyValuePair<string, string>("RequestData", ""),
                                        new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
                       new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken),
                       new KeyValuePair<string, string>("TransactionID", ReferenceID),
                       new KeyValuePair<string, string>("OTP", OTP)
                   });

                                // Same HttpClient and base address, so this posts to ApiUrl +
                                // "User/LoginComplete".
                                var response2 = await SelraRiaAPI.PostAsync("LoginComplete", requestContent2);


                                if (response2.IsSuccessStatusCode)
                                {


                                    var resJSONSTring2 = await response2.Content.ReadAsStringAsync();
                                    dynamic JsonDe2 = JsonConvert.DeserializeObject(resJSONSTring2);


                                    if (JsonDe2.ResponseStatus == "success")
                                    {
                                        // Confirmation replaces both the device key and the
                                        // session token, in settings and in secure storage, before
                                        // GetAppSettingsAndClose sends them.
                                        var DeviceToken = (string)JsonDe2.DeviceToken;
                                        var SessionToken = (string)JsonDe2.SessionToken;

                                        Helpers.Settings.Default.UserToken = SessionToken;
                                        Helpers.Settings.Default.DeviceKey = DeviceToken;
                                        Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("DeviceKey", DeviceToken);
                                        Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("UserToken", SessionToken);
                                        GetAppSettingsAndClose();
                                    }
                                    else
                                    {
                                        // The server's ResponseError is shown after the loader is
                                        // cleared; the page stays open for another attempt.
                                        var ErrorMessage = (string)JsonDe2.ResponseError;
                                        Device.BeginInvokeOnMainThread(async () =>
                                        {

                                            try
                                            {

                                                await Navigation.PopAllPopupAsync();
                                            }
                                            catch (Exception)
                                            {

                                            }
                                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                                        });
                                    }
                                }
                                else
                                {

                                    // HTTP failure on confirmation shows the generic localized
                                    // message instead of a server text.
                                    var ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                                    Device.BeginInvokeOnMainThread(async () =>
                                    {

                                        try
                                        {

                                            await Navigation.PopAllPopupAsync();
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                                    });
                                }
                              }
                              catch (Exception ex)
                              {
                                  Helpers.Settings.Default.ShowError(ex.Message);
                              }
                            };
                        }
                        else
                        {
                            // Any other first-reply status shows the server's ResponseError after
                            // clearing the loader.
                            var ErrorMessage = (string)JsonDe.ResponseError;

                            Device.BeginInvokeOnMainThread(async () =>
                            {

                                try
                                {

                                    await Navigation.PopAllPopupAsync();
                                }
                                catch (Exception)
                                {

                                }
                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                            });
                        }


                    }
                    else
                    {

                        // A non-success HTTP status on the first call shows the generic localized
                        // message.
                        var ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;

                        Device.BeginInvokeOnMainThread(async () =>
                        {

                            try
                            {

                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {

                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                        });
                    }
                };
            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Close button: ignored in sign-in mode, so that page stays until sign-in succeeds; other
        /// modes close the page without setting BindingContext here.
        /// </summary>
        public void Handle_Clicked(object sender, EventArgs e)
        {
            if (oType != 2)
            {
                Navigation.PopModalAsync();
            }
        }
        /// <summary>
        /// Redraws the four indicators from PinNumber: the first PinNumber slots show their B
        /// variant and the rest show the plain one. For example PinNumber 2 shows PinKey1B,
        /// PinKey2B, PinKey3 and PinKey4. A value outside 0 to 4 matches no branch and leaves them
        /// as they were.
        /// </summary>
        void PinColours()
        {
            if (PinNumber == 0)
            {
                PinKey1.IsVisible = true;
                PinKey2.IsVisible = true;
                PinKey3.IsVisible = true;
                PinKey4.IsVisible = true;

                PinKey1B.IsVisible = false;
                PinKey2B.IsVisible = false;
                PinKey3B.IsVisible = false;
                PinKey4B.IsVisible = false;
            }

            if (PinNumber == 1)
            {
                PinKey1.IsVisible = false;
                PinKey2.IsVisible = true;
                PinKey3.IsVisible = true;
                PinKey4.IsVisible = true;

                PinKey1B.IsVisible = true;
                PinKey2B.IsVisible = false;
                PinKey3B.IsVisible = false;
                PinKey4B.IsVisible = false;
            }

            if (PinNumber == 2)
            {
                PinKey1.IsVisible = false;
                PinKey2.IsVisible = false;
                PinKey3.IsVisible = true;
                PinKey4.IsVisible = true;

                PinKey1B.IsVisible = true;
                PinKey2B.IsVisible = true;
                PinKey3B.IsVisible = false;
                PinKey4B.IsVisible = false;
            }

            if (PinNumber == 3)
            {
                PinKey1.IsVisible = false;
                PinKey2.IsVisible = false;
                PinKey3.IsVisible = false;
                PinKey4.IsVisible = true;

                PinKey1B.IsVisible = true;
                PinKey2B.IsVisible = true;
                PinKey3B.IsVisible = true;
                PinKey4B.IsVisible = false;
            }



            if (PinNumber == 4)
            {
                PinKey1.IsVisible = false;
                PinKey2.IsVisible = false;
                PinKey3.IsVisible = false;
                PinKey4.IsVisible = false;

                PinKey1B.IsVisible = true;
                PinKey2B.IsVisible = true;
                PinKey3B.IsVisible = true;
                PinKey4B.IsVisible = true;

            }

        }
        /// <summary>
        /// Digit key handler: the button's Text is the value appended, so each keypad button's text
        /// must be its digit.
        /// </summary>
        void OnSelectNumber(object sender, EventArgs e)
        {
            var button = (Button)sender;
            string sValue = button.Text;

            // Presses after the fourth digit are ignored, so at most four button texts are kept.
            if (PinNumber < 4)
            {
                // The count rises before the redraw, so the slot for this digit shows filled.
                PinNumber = PinNumber + 1;
                PinColours();

                PinCode = PinCode + sValue;

            }
        }

        void OnSelectOperator(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Removes the last digit and redraws; at zero the count stays at zero.
        /// </summary>
        void OnDelete(object sender, EventArgs e)
        {

            if (PinNumber > 0)
            {
                PinNumber = PinNumber - 1;
                PinColours();
            }
            // Trims one character while digits remain and empties the string at zero. For example
            // "123" with count 3 becomes count 2 and "12", and one digit left goes to count 0 and
            // "".
            if (PinNumber > 0)
                PinCode = PinCode.Remove(PinCode.Length - 1);
            else
                PinCode = "";

        }

        /// <summary>
        /// OK acts only on a full four-digit code and ignores shorter input. The code is placed in
        /// BindingContext in every mode; sign-in mode then sends it to ProcessLogin, and other
        /// modes close the page.
        /// </summary>
        void OnOK(object sender, EventArgs e)
        {
            if (PinNumber == 4)
            {
                BindingContext = PinCode;
                if (oType == 2)
                    ProcessLogin(PinCode);
                else
                    Navigation.PopModalAsync();
            }
        }
    }
}
