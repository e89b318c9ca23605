/*
 * Shows the signed-in user's own details and lets them scan another user's QR code to look that
 * user up. On either platform a scan passes the decoded text to ContinueHandle_Clicked. That
 * method posts the text to the CheckNumberExists endpoint. On a success reply it fills the friend
 * labels and stores the user it found in the myFriend field. PayHandle_Clicked reads that field
 * later, so Pay only navigates once a lookup has set an Id. Changing tabs replaces myFriend, and
 * choosing tab index 1 starts a scan.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Tabs;
using ZXing.Net.Mobile.Forms;

namespace SelraRia.Views
{
    public partial class QRCodePage : ContentPage
    {
        /// <summary>
        /// One loader popup instance is reused for every lookup, so the catch in
        /// ContinueHandle_Clicked can look for this exact object on the popup stack.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        /// <summary>
        /// Holds the user found by the last lookup. A fresh instance has no Id, which keeps Pay
        /// inert until a lookup succeeds.
        /// </summary>
        MyFriend myFriend = new MyFriend();
        public QRCodePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
        /// <summary>
        /// Refreshes the user's own details every time the page appears. Any exception while
        /// reading them, such as a null profile or a QRCode value that is not an absolute URI, sets
        /// the binding context to the string "SignOut" and pops the page.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                lblUsername.Text = Settings.Default.UserProfile.UserDetails.DisplayName;
                lblEmail.Text = Settings.Default.UserProfile.UserDetails.Email;
                lblPhone.Text = Settings.Default.UserProfile.UserDetails.PhoneNumber;
                string strPhotoUrl = Settings.Default.UserProfile.UserDetails.QRCode;
                // A null or empty value shows the placeholder instead of the image.
                if (!string.IsNullOrEmpty(strPhotoUrl))
                {
                    imgUser.Source = ImageSource.FromUri(new Uri(strPhotoUrl));
                    imgUser.IsVisible = true;
                    imgHolder.IsVisible = false;
                }
                else
                {
                    imgUser.IsVisible = false;
                    imgHolder.IsVisible = true;
                }

            }
            catch (Exception e)
            {

                BindingContext = "SignOut";
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Starts a camera scan. Both branches use the same options: no auto-rotation, back camera,
        /// and TryHarder for a slower but more thorough decode. Exceptions are caught and dropped,
        /// so a failed scan leaves the page unchanged. Tab switching also calls this with a null
        /// sender and null args, neither of which is read.
        /// </summary>
        async void ScanHandle_Clicked(object sender, EventArgs e)
        {

            try
            {
                ZXingScannerPage QRScanner;
                // Clears the previous lookup, so Pay does nothing until this scan's lookup
                // succeeds.
                myFriend = new MyFriend();
                // On Android a ZXingScannerPage is pushed modally and the result arrives through
                // an event. On other platforms MobileBarcodeScanner.Scan is awaited and returns
                // the result directly.
                if (Device.RuntimePlatform == "Android")
                {
                    ZXing.Mobile.MobileBarcodeScanningOptions MobileBarcodeScanningOptions = new ZXing.Mobile.MobileBarcodeScanningOptions
                    {
                        AutoRotate = false,
                        UseFrontCameraIfAvailable = false,
                        TryHarder = true
                    };

                    var QRScanLayout = new ZXing.Net.Mobile.Forms.ZXingDefaultOverlay
                    {
                        TopText = Resx.AppResources.PleasescanQRcode,
                        BottomText = Resx.AppResources.AligntheQRcodewithintheframe
                    };


                    QRScanner = new ZXingScannerPage(MobileBarcodeScanningOptions, QRScanLayout);
                    await Navigation.PushModalAsync(QRScanner);
                    // Scanning is turned off on the first result so later frames do not fire
                    // again. The UI work is marshalled to the main thread. The modal page is
                    // popped only for a non-null result.
                    QRScanner.OnScanResult += (result) =>
                    {
                        QRScanner.IsScanning = false;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (result != null)
                            {
                                // ContinueHandle_Clicked is async void, so this call returns at
                                // its first await and the scanner closes while the lookup is still
                                // running.
                                ContinueHandle_Clicked(result.Text);
                                Navigation.PopModalAsync();
                            }
                        });
                    };

                }
                else
                {
                    var scanner = new ZXing.Mobile.MobileBarcodeScanner()
                    {
                        UseCustomOverlay = true,
                        TopText = Resx.AppResources.PleasescanQRcode,
                        BottomText = Resx.AppResources.AligntheQRcodewithintheframe
                    };

                    ZXing.Mobile.MobileBarcodeScanningOptions MobileBarcodeScanningOptions = new ZXing.Mobile.MobileBarcodeScanningOptions
                    {
                        AutoRotate = false,
                        UseFrontCameraIfAvailable = false,
                        TryHarder = true
                    };

                    var QRResult = await scanner.Scan(MobileBarcodeScanningOptions);

                    // A null result skips the lookup.
                    if (QRResult != null)
                    {
                        ContinueHandle_Clicked(QRResult.Text);

                    }


                }

            }
            catch (Exception ex)
            {



            }
        }

        /// <summary>
        /// Opens the pay page for the looked-up user. It does nothing while myFriend.Id is null,
        /// empty or whitespace, which is the state after construction, a new scan or a tab change.
        /// </summary>
        async void PayHandle_Clicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(myFriend.Id))
            {
                await Navigation.PushAsync(new SendMoneyViews.PayPage(myFriend));
            }
        }
        /// <summary>
        /// Sends the scanned text unchanged as RequestData. An HTTP success is read as JSON, and
        /// its ResponseStatus picks between filling the friend panel and showing an error. A failed
        /// HTTP status shows a generic error instead.
        /// </summary>
        async void ContinueHandle_Clicked(string strTelephoneNo)
        {
            try
            {
                // The loader popup is removed once the response arrives. If PostAsync throws, the
                // catch removes it.
                await Navigation.PushPopupAsync(oPageLoader);

                // The path "CheckNumberExists" is resolved against this base, so the request goes
                // to ApiUrl followed by "User/CheckNumberExists".
                string baseAddress = Settings.Default.ApiUrl + "User/";

                HttpClient Client = new HttpClient();
                // A response body over 256,000 bytes makes PostAsync throw, which ends in the
                // catch below.
                Client.MaxResponseContentBufferSize = 256000;
                Client.BaseAddress = new Uri(baseAddress);

                var value = strTelephoneNo;


                // DeviceKey and UserToken are each sent under two field names alongside the device
                // and app metadata.
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(new[]
                 {
                                                      new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                                                      new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                                                      new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                                                      new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                                                      new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                                                      new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                                                      new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                                                      new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),

                                                      new KeyValuePair<string, string>("RequestData",value),
                                                      new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                                                      new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                                                }
                 );

                HttpResponseMessage response = await Client.PostAsync("CheckNumberExists", formContent);

                // The loader is removed before the status check, so it closes for every response
                // that arrives, whether it succeeded or not.
                await Navigation.RemovePopupPageAsync(oPageLoader);
                if (response.IsSuccessStatusCode)
                {

                    dynamic Responsee = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    // The reply must say exactly "success" (case-sensitive) for the friend to be
                    // filled in.
                    if (Responsee.ResponseStatus == "success")
                    {
                        // ResponseData holds a JSON string inside the outer JSON, so it is
                        // deserialized a second time before its fields are read.
                        dynamic ResponseResult = JsonConvert.DeserializeObject((string)Responsee.ResponseData);
                        // A new object replaces the old one, so no field from an earlier lookup
                        // carries over.
                        myFriend = new MyFriend();
                        myFriend.Id = ResponseResult.Id;
                        myFriend.Country = ResponseResult.Country;
                        myFriend.DisplayName = ResponseResult.DisplayName;
                        myFriend.Email = ResponseResult.Email;
                        myFriend.FirstName = ResponseResult.FirstName;
                        myFriend.LastName = ResponseResult.LastName;
                        myFriend.PhoneNumber = ResponseResult.PhoneNumber;
                        myFriend.UserType = ResponseResult.UserType;
                        myFriend.ProfilePicture = ResponseResult.ProfilePicture;
                        myFriend.VerificationLevel = ResponseResult.VerificationLevel;

                        lblUsernameFriend.Text = ResponseResult.DisplayName;
                        lblEmailFriend.Text = ResponseResult.Email;
                        lblPhoneFriend.Text = ResponseResult.PhoneNumber;

                        string photoUrl = ResponseResult.ProfilePicture;
                        if (!string.IsNullOrEmpty(photoUrl))
                        {
                            imgFriend.Source = ImageSource.FromUri(new Uri(photoUrl));
                            imgFriend.IsVisible = true;
                            imgHolderFriend.IsVisible = false;
                        }
                        else
                        {
                            imgFriend.IsVisible = false;
                            imgHolderFriend.IsVisible = true;
                        }


                    }
                    else
                    {

                        // The server-reported error is shown by ShowError2 and also written into
                        // the friend name label. The other friend fields are cleared so the panel
                        // does not show an earlier friend's details.
                        string Text = Responsee.ResponseError;
                        Settings.Default.ShowError2(Text);
                        imgFriend.IsVisible = false;
                        imgHolderFriend.IsVisible = true;
                        lblUsernameFriend.Text = Text;
                        lblEmailFriend.Text = "";
                        lblPhoneFriend.Text = "";


                    }

                }
                else
                {

                    // A non-success HTTP status gets the same display as a server-reported
                    // failure, using a generic localized message.
                    var Text = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Settings.Default.ShowError2(Text);
                    imgFriend.IsVisible = false;
                    imgHolderFriend.IsVisible = true;
                    lblUsernameFriend.Text = Text;
                    lblEmailFriend.Text = "";
                    lblPhoneFriend.Text = "";


                }
            }
            catch (Exception ex)
            {
                // The popup is removed only if it is still on the stack, since an exception after
                // the earlier removal would otherwise remove it twice. This path reports through
                // ShowError, not ShowError2.
                if (PopupNavigation.Instance.PopupStack.Contains(oPageLoader))
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Copies the tab index into Switcher and clears the looked-up user. Choosing index 1
        /// starts a scan at once.
        /// </summary>
        void TabHostView_SelectedIndexChanged(object sender, int e)
        {
            myFriend = new MyFriend();
            Switcher.SelectedIndex = e;
            if (Switcher.SelectedIndex == 1)
            {
                ScanHandle_Clicked(null, null);
            }
        }

        /// <summary>
        /// Switcher view changes trigger nothing here, because tab selection is handled in
        /// TabHostView_SelectedIndexChanged.
        /// </summary>
        void Switcher_ViewChanged(object sender, ViewChangedArgs e)
        {
        }
    }
}
