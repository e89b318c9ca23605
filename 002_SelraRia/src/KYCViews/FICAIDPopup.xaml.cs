/*
 * Taking a photo stores it as Base64 on the shared TransactionSummary, and Continue reads it back
 * from there. Continue runs three checks, builds the RequestData JSON and nests it inside a device
 * and session envelope. It then posts that envelope to UploadFICA while a PageLoader popup is
 * shown. The reply is handled the way the card application handles its own: success pops the page
 * after a message, and failure shows an error. A photo must therefore be taken before Continue can
 * get past its checks.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using SelraRia.Helpers;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Views;
using Plugin.Media;

namespace SelraRia.KYCViews
{
    /// <summary>
    /// Uploads the user's ID document (type, number and a photo) to User/UploadFICA. After a
    /// successful upload BindingContext is "Completed"; otherwise it is null.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FICAIDPopup : ContentPage
    {
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// The constructor replaces this with the caller's summary, so the photo survives on it and
        /// is visible to the caller.
        /// </summary>
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();

        public FICAIDPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            mTransactionSummary = oTransactionSummary;

            // Deferred until after construction; unfocusing first lets the later Focus take effect
            // even when the picker already has focus.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (picker.IsFocused)
                    picker.Unfocus();
                picker.Focus();
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing it on each appearance means a reshown page does not still read as
            // completed.
            BindingContext = null;
        }

        /// <summary>
        /// Checks in order: a document type, a document number, then a photo.
        /// </summary>
        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (picker.SelectedItem == null)
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.IDDocumentType));
                    return;
                }

                // A number made only of whitespace fails here, and a valid number is trimmed
                // before it is sent.
                if (string.IsNullOrWhiteSpace(txtDocumentNumber.Text))
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.MissingInformationAlert));
                    return;
                }

                // ImageDocument stays empty until TakePicture1 succeeds; because it lives on the
                // shared summary, a photo already stored there also passes.
                if (string.IsNullOrEmpty(mTransactionSummary.ImageDocument))
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.DocumentPicture));
                    return;
                }

                await Navigation.PushPopupAsync(oPageLoader);
                string AppUrl = Settings.Default.ApiUrl + "User/";
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(AppUrl);

                // ExpiryDate is today's date in the device's short date format, not a date the
                // user enters, so its text varies with the culture.
                Dictionary<string, object> oParam = new Dictionary<string, object>()
                {
                    {"DocumentPicture",mTransactionSummary.ImageDocument },
                    {"UploadType","ID Document" },
                    {"DocumentNumber",txtDocumentNumber.Text.Trim() },
                    {"DocumentType",picker.SelectedItem.ToString() },
                    {"ExpiryDate",DateTime.Now.ToShortDateString() },
                };

                // RequestData is serialised on its own and then nested as a string, so the outer
                // JSON carries it escaped; DeviceToken repeats DeviceKey and SessionToken repeats
                // UserToken.
                string json = JsonConvert.SerializeObject(oParam);

                // The same JSON envelope as the proof-of-address upload, with RequestData nested
                // as a JSON string.
                string oAuthorization = JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    {"DevicePlatform", Settings.Default.DevicePlatform },
                    {"DeviceVersion", Settings.Default.DeviceVersion },
                    {"SelraRiaAppVersion", Settings.Default.AppVersion },
                    {"SelraRiaAppVersionName", Settings.Default.AppBuild },
                    {"DeviceKey", Settings.Default.DeviceKey },
                    {"DeviceToken", Settings.Default.DeviceKey },
                    {"DeviceLanguage", Settings.Default.DeviceLanguage },
                    {"DeviceID", Settings.Default.DeviceID },
                    {"RequestData", json },
                    {"UserToken", Settings.Default.UserToken },
                    {"SessionToken", Settings.Default.UserToken },
                });

                // This client is fresh, so after the clear, application/json is its only Accept
                // value.
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // StringContent defaults to text/plain with UTF-8; the new header sets
                // application/json and carries no charset parameter.
                var requestContent = new StringContent(oAuthorization);
                requestContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                HttpResponseMessage response = await httpClient.PostAsync("UploadFICA", requestContent);
                await Navigation.RemovePopupPageAsync(oPageLoader);
                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    if (JsonDe.ResponseStatus == "success")
                    {
                        BindingContext = "Completed";
                        SuccessMessagePopup oPopup = new SuccessMessagePopup("Your request has been submitted, you should get a response within the next 24 hours!");
                        // The page closes once the message is read.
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

                        await Navigation.PushPopupAsync(oPopup);
                    }
                    else
                    {
                        BindingContext = null;
                        string ErrorMessage = JsonDe.ResponseError;
                        // The error popup is queued on the main thread, so it appears after the
                        // handler has moved on.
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
                Settings.Default.ShowError(err.Message);
            }
        }

        /// <summary>
        /// Takes one photo of the document and keeps it as Base64 in ImageDocument; a retake
        /// replaces it.
        /// </summary>
        async void TakePicture1(object sender, EventArgs e)
        {
            try
            {
                // Initialize must finish before the availability checks, or the plugin may report
                // no camera.
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await DisplayAlert("No Camera", ":( No camera available.", "OK");
                    return;
                }

                // The Medium size and 92 quality shrink the file, which keeps the Base64 string
                // sent in the request smaller.
                var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    CompressionQuality = 92,
                    Directory = "SelraRia",
                    Name = "IDDocument.png",
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
                });

                // A cancelled capture returns null; nothing changes, and any photo taken earlier
                // stays stored.
                if (file == null)
                    return;

                string FilePath = "";

                using (MemoryStream ms = new MemoryStream())
                {
                    // The whole photo is copied before the file is disposed; Base64 adds a third,
                    // so 300000 bytes become 400000 characters.
                    file.GetStream().CopyTo(ms);

                    file.Dispose();

                    FilePath = Convert.ToBase64String(ms.ToArray());
                }

                mTransactionSummary.ImageDocument = FilePath;

                // The green check is the only sign on the page that a photo is held.
                imgProof.Icon = "ion-ios-checkmark-circle";

                imgProof.IconColor = Color.Green;
            }
            catch (Exception err)
            {
                Settings.Default.ShowError(err.Message);
            }
        }

        void Handle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a document type moves the cursor straight to the number entry.
            txtDocumentNumber.Focus();
        }

        void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = null;
            // PopAsync is not awaited, so the handler returns before the page has left, and a
            // failure to pop is not seen here.
            Navigation.PopAsync();
        }
    }
}
