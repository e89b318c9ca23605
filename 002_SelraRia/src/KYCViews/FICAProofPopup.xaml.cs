/*
 * Collects a proof-of-address upload from a document type chosen in a picker, street, city and
 * postal code fields, and a camera photo stored as base64 on the shared TransactionSummary.
 * TakePicture1 has to run before ContinueHandle_Clicked, which will not post until both a picker
 * selection and an image exist. The request data is serialized to JSON, wrapped with device and
 * user settings into a second JSON envelope, and posted to UploadFICA under the configured API
 * URL. A success reply shows a confirmation popup whose dismissal pops this page, and any other
 * outcome shows an error popup.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Views;
using Plugin.Media;

namespace SelraRia.KYCViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FICAProofPopup : ContentPage
    {
        #region Fields

        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// The constructor replaces this default with the caller's object, and its ImageDocument is
        /// how the photo handler passes the picture to the upload handler.
        /// </summary>
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();

        #endregion

        #region Public Constructors

        public FICAProofPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            mTransactionSummary = oTransactionSummary;

            // Focus is queued to run after construction so the document type picker takes focus as
            // the page starts, and unfocusing first lets Focus take effect again if it already had
            // focus.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (picker.IsFocused)
                    picker.Unfocus();
                picker.Focus();

            });

        }

        #endregion

        #region Overrides
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext is cleared on every appearance, so a "Completed" value set by an
            // earlier upload does not carry over.
            BindingContext = null;
        }

        #endregion

        #region Events

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The picker is checked before the photo, so with neither set only the document
                // type error appears.
                if (picker.SelectedItem == null)
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.IDDocumentType));
                    return;
                }

                if (string.IsNullOrEmpty(mTransactionSummary.ImageDocument))
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.DocumentPicture));
                    return;
                }

                await Navigation.PushPopupAsync(oPageLoader);
                // The trailing slash on User/ matters: the relative "UploadFICA" is resolved
                // against this base, giving ApiUrl + "User/UploadFICA" when ApiUrl ends in a
                // slash, whereas without it Uri resolution would replace the last segment.
                string AppUrl = SelraRia.Helpers.Settings.Default.ApiUrl + "User/";
                HttpClient httpClient = new HttpClient();
                // Responses larger than 256000 bytes make the read fail, which lands in the catch
                // below.
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(AppUrl);

                // DocumentNumber joins the three address fields with commas, so "12 Main Rd",
                // "Durban" and "4001" become "12 Main Rd,Durban,4001", and empty fields leave
                // ",,". ExpiryDate is today's date in the device's short date format.
                Dictionary<string, object> oParam = new Dictionary<string, object>()
                {
                    {"DocumentPicture",mTransactionSummary.ImageDocument },
                    {"UploadType","Proof of Address" },
                    {"DocumentNumber",txtStreetAddress.Text +","+txtStreetCity.Text +","+txtPostalCode.Text },
                    {"DocumentType",picker.SelectedItem.ToString() },
                    {"ExpiryDate",DateTime.Now.ToShortDateString() },
                };

                string json = JsonConvert.SerializeObject(oParam);

                // RequestData holds the inner JSON as a string, so the upload fields arrive
                // JSON-encoded inside the JSON envelope.
                string oAuthorization = JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    {"DevicePlatform", Helpers.Settings.Default.DevicePlatform },
                    {"DeviceVersion", Helpers.Settings.Default.DeviceVersion },
                    {"SelraRiaAppVersion", Helpers.Settings.Default.AppVersion },
                    {"SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild },
                    {"DeviceKey", Helpers.Settings.Default.DeviceKey },
                    {"DeviceToken", Helpers.Settings.Default.DeviceKey },
                    {"DeviceLanguage", Helpers.Settings.Default.DeviceLanguage },
                    {"DeviceID", Helpers.Settings.Default.DeviceID },
                    {"RequestData", json },
                    {"UserToken", Helpers.Settings.Default.UserToken },
                    {"SessionToken", Helpers.Settings.Default.UserToken },
                });

                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var requestContent = new StringContent(oAuthorization);
                requestContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                HttpResponseMessage response = await httpClient.PostAsync("UploadFICA", requestContent);
                // The loader is removed before the response is inspected, and by the catch below
                // if the post itself throws.
                await Navigation.RemovePopupPageAsync(oPageLoader);
                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // The body is read as untyped JSON, and only a ResponseStatus of exactly
                    // "success" counts as success; anything else is reported with the server's
                    // ResponseError text.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        JsonConvert.DeserializeObject((string)JsonDe.ResponseData);

                        BindingContext = "Completed";
                        SuccessMessagePopup oPopup = new SuccessMessagePopup("Your request has been submitted, you should get a response within the next 24 hours!");
                        // The page is popped only once the user dismisses the success popup, and
                        // failures of that pop are swallowed so they do not escape the event
                        // handler.
                        oPopup.Disappearing += async (sender2, e2) =>
                        {
                            try
                            {
                                await Navigation.PopAsync();
                            }
                            catch (Exception)
                            {

                            }
                        };

                        await Navigation.PushPopupAsync(oPopup); ;
                    }
                    else
                    {
                        BindingContext = null;
                        string ErrorMessage = JsonDe.ResponseError;
                        // The error popup is queued onto the main thread rather than awaited here.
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
            catch (Exception err)
            {
                // Removal is wrapped because the loader may already have been removed after the
                // post, when the exception came from reading or parsing the response.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Helpers.Settings.Default.ShowError(err.Message);
            }
        }

        async void TakePicture1(object sender, EventArgs e)
        {
            try
            {
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await DisplayAlert("No Camera", ":( No camera available.", "OK");
                    return;
                }

                // A medium-size photo at quality 92 keeps the base64 payload smaller than a
                // full-resolution capture.
                var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    CompressionQuality = 92,
                    Directory = "SelraRia",
                    Name = "IDBook.png",
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,

                });

                // A cancelled capture returns null and leaves any earlier picture and icon
                // unchanged.
                if (file == null)
                    return;

                string FilePath = "";

                // The whole photo is copied into memory and base64-encoded, which grows it by
                // about a third, so 300 KB of image becomes about 400 KB of text.
                using (MemoryStream ms = new MemoryStream())
                {
                    file.GetStream().CopyTo(ms);

                    file.Dispose();

                    FilePath = Convert.ToBase64String(ms.ToArray());

                }

                mTransactionSummary.ImageDocument = FilePath;

                // The icon turns into a green check as visible proof that a picture is held;
                // taking another photo overwrites the stored one.
                imgProof.Icon = "ion-ios-checkmark-circle";

                imgProof.IconColor = Color.Green;

            }
            catch (Exception err)
            {
                Helpers.Settings.Default.ShowError(err.Message);
            }
        }

        void Handle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a document type moves straight on to the street address field.
            txtStreetAddress.Focus();
        }

        void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // Cancel clears the binding and pops without awaiting, so the handler returns before
            // navigation finishes.
            BindingContext = null;
            Navigation.PopAsync();
        }

        #endregion
    }
}
