/*
 * Code-behind for the side menu page, which shows the signed-in user's name, email, phone, profile
 * picture and app version each time the page appears. Its handlers open other pages, share an
 * invite, open a chat link, and sign out by leaving the string "SignOut" in BindingContext and
 * then popping the page. The PIN reset runs as a chain of page-close events: the PIN page's
 * Disappearing handler posts ForgotPasswordStart, opens an OTP popup, and that popup's
 * Disappearing handler posts ForgotPasswordComplete and stores the returned tokens. The profile
 * photo path runs from the camera to a base64 string, then to a JSON post to UpdateProfilePicture,
 * then to the returned picture URL. Both network flows reuse the single oPageLoader popup as a
 * busy indicator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using SelraRia.Helpers;
using SelraRia.KYCViews;
using SelraRia.Resx;
using Newtonsoft.Json;
using Plugin.DeviceInfo;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.SecureStorage;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.SettingViews;


namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]


    public partial class MenuPage : ContentPage

    {
        Page _LandingPage;
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();
        /// <summary>
        /// One loader popup instance is shared by the PIN reset and the picture upload, so each
        /// flow must remove it (directly or with PopAllPopupAsync) before it can be pushed again.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        public MenuPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // Starting with a null BindingContext means the page carries no sign-out marker until
            // Signout_Clicked or a failed OnAppearing sets one.
            BindingContext = null;
        }

        public void Handle_Tapped(object sender, EventArgs e)
        {
            // Closes the menu without setting the sign-out marker, so BindingContext keeps
            // whatever value it already had (null unless a failure path set it).
            Navigation.PopAsync();
        }
        public async void Signout_Clicked(object sender, EventArgs e)
        {
            // The marker is set before the pop so that it is already in place when the page leaves
            // the stack.
            BindingContext = "SignOut";

            // Stores the literal text "null", not a null value, under the ProfilePicture key.
            CrossSecureStorage.Current.SetValue("ProfilePicture", "null");

            await Navigation.PopAsync();
        }

        public async void Invite_Clicked(object sender, EventArgs e)
        {

            // The message body is the localized invite sentence, then the user's referral code,
            // then the store download links.
            var s = new ShareMessage()
            {
                Title = "Download SelraRia",

                Text = AppResources.IveBeenUsingSelraRiatoSupportFriendsAndFamilyAfricaTryReferralCode + Settings.Default.UserDetails.ReferralCode + ". Android: https://download.example/android, IPhone: https://download.example/iphone"

            };
            // Empty options leave every share setting at the plugin's defaults.
            var options = new ShareOptions { };
            await CrossShare.Current.Share(s, options);
        }
        public void ContactUs_Clicked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://wa.me/10000000000"));
        }

        async void Forgot_Clicked(object sender, EventArgs e)
        {
            // This try covers only building and showing the PIN page. Exceptions raised later
            // inside the Disappearing handlers run after this method has returned, so each handler
            // has its own.
            try
            {

                // The PinPage reports the entered PIN through its BindingContext, which is read
                // once the page closes.
                PinPage oPinPage = new PinPage(0);

                // The handler is attached before the page is pushed, so it is in place when the
                // user closes the PIN page. All of the later work happens after Forgot_Clicked has
                // already returned.
                oPinPage.Disappearing += async (sender2, e2) =>
                {
                  try
                  {

                    // A null BindingContext casts to null and falls through to the "provide a PIN"
                    // alert. A non-string value makes the cast throw, and the handler's catch
                    // shows that error.
                    string PIN = (string)oPinPage.BindingContext;

                    if (!string.IsNullOrWhiteSpace(PIN))
                    {
                        var EmailPinTokenURL = Settings.Default.ApiUrl + "User/";

                        var client = new System.Net.Http.HttpClient();
                        // A response larger than 256000 bytes makes the read fail, and the
                        // handler's catch reports the exception message.
                        client.MaxResponseContentBufferSize = 256000;
                        client.BaseAddress = new Uri(EmailPinTokenURL);


                        var parameter3 = JsonConvert.SerializeObject(new Dictionary<string, object>
                        {
                            { "Username",lblEmail.Text},
                            { "PIN",PIN }
                        });

                        var content = new FormUrlEncodedContent(new[]
                            {
                                new KeyValuePair<string, string>("Email", lblEmail.Text),
                                new KeyValuePair<string, string>("PIN", PIN),
                                new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                                new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                                new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                                new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                                new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                                new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                                new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                                new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                                new KeyValuePair<string, string>("RequestData", parameter3),
                                new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                                new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                            });
                        // The loader stays up through the start request. Every branch after it
                        // clears it with PopAllPopupAsync instead of removing it by itself.
                        await Navigation.PushPopupAsync(oPageLoader);
                        var response = await client.PostAsync("ForgotPasswordStart", content);
                        if (response.IsSuccessStatusCode)
                        {
                            var responseContent = await response.Content.ReadAsStringAsync();
                            dynamic JsonDe = JsonConvert.DeserializeObject(responseContent);


                            // Besides the HTTP status, the body's ResponseStatus must equal
                            // "success" before the OTP step starts. Any other value shows
                            // ResponseError instead.
                            if (JsonDe.ResponseStatus == "success")
                            {
                                OTPPopupPage oOTPPopupPage = new OTPPopupPage();
                                // The OTP popup is pushed on top of the still-visible loader, and
                                // its Disappearing handler is attached only after the push
                                // completes.
                                await Navigation.PushPopupAsync(oOTPPopupPage);
                                oOTPPopupPage.Disappearing += async (sender3, e3) =>
                                {
                                  try
                                  {
                                    // A null BindingContext means the OTP popup closed without a
                                    // code. In that case the popups are just cleared and no
                                    // completion request is sent.
                                    if (oOTPPopupPage.BindingContext != null)
                                    {
                                        // ResponseData from ForgotPasswordStart is sent back as
                                        // TransactionID, which ties the two calls together. The
                                        // closure captures JsonDe from the outer handler for this.
                                        string TransactionID = JsonDe.ResponseData;
                                        string OTP = oOTPPopupPage.BindingContext.ToString();
                                        // Unlike the start request, this one sends an empty
                                        // RequestData. The transaction id and the OTP go as
                                        // separate form fields.
                                        var content2 = new FormUrlEncodedContent(new[]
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

                                                      });
                                        // This reuses the same HttpClient and base address as the
                                        // start request. It was captured by the nested lambda.
                                        var response2 = await client.PostAsync("ForgotPasswordComplete", content2);



                                        if (response2.IsSuccessStatusCode)
                                        {
                                            var responseContent2 = await response2.Content.ReadAsStringAsync();
                                            dynamic JsonDe2 = JsonConvert.DeserializeObject(responseContent2);
                                            if (JsonDe2.ResponseStatus == "success")
                                            {
                                                // The completion response issues fresh device and
                                                // session tokens that replace the ones used for both
                                                // requests above.
                                                string DeviceToken = JsonDe2.DeviceToken;
                                                string SessionToken = JsonDe2.SessionToken;

                                                // The new tokens go to Settings, which later requests
                                                // send, and to secure storage.
                                                Settings.Default.UserToken = SessionToken;
                                                Settings.Default.DeviceKey = DeviceToken;
                                                // Writing the tokens and the email to secure storage
                                                // as well keeps them beyond this Settings instance.
                                                CrossSecureStorage.Current.SetValue("DeviceKey", DeviceToken);
                                                CrossSecureStorage.Current.SetValue("UserToken", SessionToken);
                                                CrossSecureStorage.Current.SetValue("EmailAddress", lblEmail.Text);


                                                // The UI work is dispatched to the main thread
                                                // because this code runs after awaited network calls
                                                // inside an event handler.
                                                Device.BeginInvokeOnMainThread(async () =>
                                                {
                                                    try
                                                    {
                                                        // A failure while clearing popups is swallowed so
                                                        // the success message still shows.
                                                        await Navigation.PopAllPopupAsync();
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                    await Navigation.PushPopupAsync(new SuccessMessagePopup("PIN Reset Completed Successfully!"));
                                                });
                                            }
                                            else
                                            {
                                                // The server's ResponseError text is captured before
                                                // dispatch and shown to the user unchanged.
                                                string ErrorMessage = JsonDe2.ResponseError;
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
                                            // A non-success HTTP status gets a generic localized
                                            // message, because its body is never read.
                                            string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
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
                                        try
                                        {
                                            await Navigation.PopAllPopupAsync();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                  }
                                  catch (Exception ex)
                                  {
                                      // Catches failures in the OTP step, including failures on
                                      // the completion request and on reading the dynamic fields.
                                      Settings.Default.ShowError(ex.Message);
                                  }
                                };

                            }
                            else
                            {
                                // The start call reached the server but was refused. Its
                                // ResponseError is shown after the loader is cleared.
                                string ErrorMessage = JsonDe.ResponseError;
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

                            // A non-success HTTP status on the start request gets the generic
                            // localized message.
                            string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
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
                        // An empty or whitespace PIN sends no request and pushes no loader. It
                        // only shows an alert.
                        Device.BeginInvokeOnMainThread(async () => await DisplayAlert("Alert", "Please Provide a Pin Code", "OK"));
                    }

                  }
                  catch (Exception ex)
                  {
                      // Catches failures in the PIN step, such as a bad cast, a network error or a
                      // missing JSON member.
                      Settings.Default.ShowError(ex.Message);
                  }
                };
                // The PIN page is modal. Only exceptions thrown while building or pushing it reach
                // the outer catch.
                await Navigation.PushModalAsync(oPinPage);


            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);

            }



        }


        public async void Help_Clicked(object sender, EventArgs e)
        {
            var uploadPage = new Help();
            await Navigation.PushAsync(uploadPage);
        }

        public async void Fica_Clicked(object sender, EventArgs e)
        {
            var FICAPage = new FICAStatusPage();
            await Navigation.PushAsync(FICAPage);
        }

        public async void MSecure_Clicked(object sender, EventArgs e)
        {
            MSecurePopup oMSecurePopup = new MSecurePopup();
            oMSecurePopup.Disappearing += (sender3, e3) =>
            {
                return;
            };


            await Navigation.PushAsync(oMSecurePopup);
        }


        public async void AboutUs_Clicked(object sender, EventArgs e)
        {
            var uploadPage = new AboutOptionPopup();
            await Navigation.PushAsync(uploadPage);
        }

        async void TakePicture1(object sender, EventArgs e)
        {

            try
            {
                // The plugin is initialized before its camera flags are read, so the availability
                // check sees current values.
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await DisplayAlert("No Camera", ":( No camera available.", "OK");
                    return;
                }




                // The front camera is preferred, with cropping allowed and compression quality 92.
                // The file is stored under the SelraRia directory.
                var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    DefaultCamera = Plugin.Media.Abstractions.CameraDevice.Front,
                    CompressionQuality = 92,
                    AllowCropping = true,
                    PhotoSize = PhotoSize.Custom,
                    CustomPhotoSize = 300,
                    Directory = "SelraRia",
                    Name = "ProfileImage.png"
                });

                // The plugin returns null when the user cancels the capture, so nothing changes
                // and nothing is uploaded.
                if (file == null)
                {
                    return;
                }

                var ImageString = "";
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The bytes are copied out before the file is disposed, so the base64 string
                    // no longer depends on the media file.
                    file.GetStream().CopyTo(memoryStream);
                    file.Dispose();

                    ImageString = Convert.ToBase64String(memoryStream.ToArray());

                }

                // The stream factory decodes ImageString again each time it is called, which gives
                // the image a fresh stream every time.
                imgUser.Source = ImageSource.FromStream(() =>
                {
                    return new MemoryStream(Convert.FromBase64String(ImageString));
                });
                // The local capture is shown at once, before the upload finishes.
                imgUser.IsVisible = true; imgHolder.IsVisible = false;





                // This is an async void call that is not awaited, so TakePicture1 returns while
                // the upload runs. Upload errors are handled inside updateProfilePicture.
                updateProfilePicture(ImageString);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);


            }
        }

        async void updateProfilePicture(string imageFile)
        {
            try
            {
                // The loader is shown before the client is built, so failures while building the
                // request also pass through the catch that removes it.
                await Navigation.PushPopupAsync(oPageLoader);
                var PINActiveURL = Settings.Default.ApiUrl + "User/";

                var client = new System.Net.Http.HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(PINActiveURL);


                // The picture travels as a base64 string inside RequestData, for example
                // {"File":"iVBOR..."}. Together with the 256000-byte response limit, this keeps
                // the response small while the request itself can be large.
                var keyValue = new Dictionary<string, object>
                {
                    { "File",
                    imageFile
                    }
                };
                var parameter = JsonConvert.SerializeObject(keyValue);



                var keyValues = new Dictionary<string, object>
                {
                    {"DevicePlatform",
                    Settings.Default.DevicePlatform},
                    {"DeviceVersion",
                    Settings.Default.DeviceVersion},
                    {"SelraRiaAppVersion",
                    Settings.Default.AppVersion},
                    {"SelraRiaAppVersionName",
                    Settings.Default.AppBuild},
                    { "DeviceKey" ,
                        Settings.Default.DeviceKey
                    },
                        { "DeviceToken"  ,
                        Settings.Default.DeviceKey
                    },
                { "DeviceLanguage" ,
                Settings.Default.DeviceLanguage
                },
                {"DeviceID"  ,
                Settings.Default.DeviceID
                },
                 { "RequestData"  ,
                 parameter
                 },
                    { "UserToken"  ,
                    Settings.Default.UserToken
                },
                    { "SessionToken"  ,
                    Settings.Default.UserToken
                }
                };
                // Unlike the PIN reset's form post, this endpoint takes a JSON body with the same
                // field names. Both the Accept and Content-Type headers are set to
                // application/json.
                var json = JsonConvert.SerializeObject(keyValues);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpContent content = new StringContent(json);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");




                var response = await client.PostAsync("UpdateProfilePicture", content);
                // The loader is removed as soon as any response arrives, whatever its status.
                await Navigation.RemovePopupPageAsync(oPageLoader);

                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseContent);


                    if (JsonDe.ResponseStatus == "success")
                    {
                        // On success ResponseData is the server URL of the picture. It replaces
                        // the local base64 preview.
                        string ProflePictureURL = JsonDe.ResponseData;

                        imgUser.Source = ImageSource.FromUri(new Uri(ProflePictureURL));
                        var successMessagePopup = new SuccessMessagePopup("Profile Picture Updated Successfully!");
                        await Navigation.PushPopupAsync(successMessagePopup);
                    }
                    else
                    {
                        // Either failure branch resets BindingContext to null, which removes any
                        // sign-out marker set earlier.
                        BindingContext = null;
                        string ErrorMessage = JsonDe.ResponseError;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });

                    }

                }
                else
                {
                    BindingContext = null;
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });
                }
            }
            catch (Exception ex)
            {
                // The loader may already have been removed when the exception happened, so a
                // failure to remove it again is ignored.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }




        protected override async void OnAppearing()
        {
            // The base call runs outside the try, so only the profile reads below can trigger the
            // sign-out path.
            base.OnAppearing();

            try
            {

                // Runs on every appearance, so edits to the settings profile show up the next time
                // the menu opens.
                lblUsername.Text = Settings.Default.UserProfile.UserDetails.DisplayName;
                lblEmail.Text = Settings.Default.UserProfile.UserDetails.Email;
                lblPhone.Text = Settings.Default.UserProfile.UserDetails.PhoneNumber;



                // The cast to string throws if ProfilePicture is not a string. The catch then
                // signs the user out.
                var imageUrl = (string)Settings.Default.UserProfile.UserDetails.ProfilePicture;
                // An empty or null URL shows the placeholder image instead. A malformed URL throws
                // in the Uri constructor and triggers the sign-out path.
                if (!string.IsNullOrEmpty(imageUrl))
                {
                    imgUser.Source = ImageSource.FromUri(new Uri(imageUrl));
                    imgUser.IsVisible = true; imgHolder.IsVisible = false;
                }
                else
                {
                    imgUser.IsVisible = false; imgHolder.IsVisible = true;
                }

                lblVersion.Text = "App Version : " + CrossDeviceInfo.Current.AppVersion;


            }
            catch (Exception)
            {
                // Any failure reading the profile is handled like Signout_Clicked: it sets the
                // same marker and stored value, then leaves the page.
                BindingContext = "SignOut";
                CrossSecureStorage.Current.SetValue("ProfilePicture", "null");
                await Navigation.PopAsync();
            };

        }

    }
}
