/*
 * Collects three pieces of verification data into one shared TransactionSummary: card details from
 * a card-entry page, and a document photo and a selfie from the camera, each stored as a Base64
 * string. ScanMyCard, TakePicture1 and TakePicture2 can run in any order, and each success turns
 * its proof icon green. ContinueHandle_Clicked checks that all three are present and posts them to
 * the UploadFICA endpoint inside a device and session envelope, showing a loader popup while it
 * waits. The page's BindingContext serves as an outcome flag: it is set to "Completed" only after
 * a successful upload, and to null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelraRia.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.IO;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;
using SelraRia.DataModel;
using ZXing.Net.Mobile.Forms;
using Plugin.Media;

namespace SelraRia.Views
{
	/// <summary>
	/// Page that lets the user submit card details, a document picture and a selfie for verification
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MSecurePopup : ContentPage
	{
		// New Transaction model
		TransactionSummary mTransactionSummary = new TransactionSummary();
		// Page Loader
		PageLoader oPageLoader = new PageLoader();

		/// <summary>
		/// Class constructor, called on page creation
		/// </summary>
		public MSecurePopup()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, false);
		}

		protected override void OnAppearing()
		{
			// Required
			base.OnAppearing();

			// Clears any outcome left from an earlier visit each time the page is shown.
			BindingContext = null;
		}

		/// <summary>
		/// Event that manage Button Click handling
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		async void ContinueHandle_Clicked(object sender, EventArgs e)
		{
			try
			{

				// The checks run card, then document, then selfie, and only the first missing item
				// is reported, so a user missing all three sees the card message first.
				if(string.IsNullOrEmpty(mTransactionSummary.CardNumber))
				{
					await Navigation.PushPopupAsync(new ErrorMessagePopup(Resx.AppResources.ScanCardDetails));
					return;
				}

				if (string.IsNullOrEmpty(mTransactionSummary.ImageDocument))
				{
					await Navigation.PushPopupAsync(new ErrorMessagePopup(Resx.AppResources.TakeDocumentPicture));
					return;
				}

				if (string.IsNullOrEmpty(mTransactionSummary.ImageSelfie))
				{
					await Navigation.PushPopupAsync(new ErrorMessagePopup(Resx.AppResources.TakeYourSelfiePicture));
					return;
				}

				// Every path below takes the loader down: either right after the response arrives,
				// or in the catch if the request throws.
				await Navigation.PushPopupAsync(oPageLoader);
				try
				{
					// The body is built in two layers. The card and image fields are serialized
					// first, and that JSON text goes in as a plain string value under RequestData
					// in the outer object, so the server receives JSON nested as a string.
					var uri = Settings.Default.ApiUrl + "User/";
					HttpClient client = new HttpClient();
					// The limit applies to the response body. A larger reply makes the request
					// throw, and the catch below handles it.
					client.MaxResponseContentBufferSize = 256000;
					client.BaseAddress = new Uri(uri);
					// new model
					var RequestData = JsonConvert.SerializeObject(new Dictionary<string, Object>{
						{"CardPicture", mTransactionSummary.ImageDocument},
						{"Selfie", mTransactionSummary.ImageSelfie},
						{"UploadType", "MSecure"},
						{"DocumentNumber", mTransactionSummary.CardNumber},
						{"DocumentType", "Credit Card"},
						{"ExpiryDate", mTransactionSummary.ExpiryMonth + mTransactionSummary.ExpiryYear},
					});
					// need this to to service call
					var dataObject = JsonConvert.SerializeObject(new Dictionary<string, Object>{
						{"DevicePlatform", Helpers.Settings.Default.DevicePlatform},
				        {"DeviceVersion", Helpers.Settings.Default.DeviceVersion},
				        {"SelraRiaAppVersion" , Helpers.Settings.Default.AppVersion},
				        { "SelraRiaAppVersionName" , Helpers.Settings.Default.AppBuild},
				        { "DeviceKey" , Helpers.Settings.Default.DeviceKey},
				        { "DeviceToken" , Helpers.Settings.Default.DeviceKey},
				        { "DeviceLanguage" , Helpers.Settings.Default.DeviceLanguage},
				        { "DeviceID" , Helpers.Settings.Default.DeviceID},
				        // data
				        { "RequestData" , RequestData},
				        // Security
				        {"UserToken", Helpers.Settings.Default.UserToken},
				        {"SessionToken", Helpers.Settings.Default.UserToken}
					});

					//setup header
					client.DefaultRequestHeaders.Accept.Clear();
					client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
					//setup header
					HttpContent content = new StringContent(dataObject);
					content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

					// The relative path resolves against a BaseAddress ending in "User/", giving
					// ApiUrl + "User/UploadFICA". Without the trailing slash, "User" would be
					// replaced rather than extended.
					var response = await client.PostAsync("UploadFICA", content);
					//hide
					await Navigation.RemovePopupPageAsync(oPageLoader);
					if (response.IsSuccessStatusCode)
					{
						var result = await response.Content.ReadAsStringAsync();

						// The reply is read dynamically. ResponseStatus must equal "success", and
						// ResponseData is itself a JSON string, so it is parsed a second time.
						dynamic responseObject = JsonConvert.DeserializeObject(result);

						if (responseObject.ResponseStatus == "success")
						{
							var ResultData = JsonConvert.DeserializeObject((string)responseObject.ResponseData);
							BindingContext = "Completed";

							var oPopup = new SuccessMessagePopup("Your request has been submitted, you should get a response within the next 24 hours!");
							// Once the user closes the success message, the page pops back. A
							// failing pop is ignored, for example when the page is no longer on
							// the stack.
							oPopup.Disappearing += async (sender2, e2) =>
							{
								try
								{
									await Navigation.PopAsync();
								}
								catch (Exception)
								{

								};
							};
							await Navigation.PushPopupAsync(oPopup);



						}
						else
						{
							BindingContext = null;

							var ErrorMessage = (string)responseObject.ResponseError;
							// The error popup is scheduled on the main thread rather than awaited
							// here.
							Device.BeginInvokeOnMainThread(async () =>
							{
								await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
							});
						}
					}
					else
					{
						BindingContext = null;

						var ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
						Device.BeginInvokeOnMainThread(async () =>
						{
							await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
						});
					}
				}
				catch (Exception ex)
				{
					// The loader may already have been removed after the response arrived if the
					// failure came later, so a failed removal is ignored before the error is
					// shown.
					try
					{
						await Navigation.RemovePopupPageAsync(oPageLoader);
					}
					catch (Exception)
					{

					}
					Settings.Default.ShowError(ex.Message);
				}

			}
			catch (Exception ex)
			{
				Settings.Default.ShowError(ex.Message);
			}
		}

		async void ScanMyCard(object sender, EventArgs e)
		{
			try
			{
				// The card page receives the shared summary instance, the same object whose
				// CardNumber is checked on Continue.
				var oCreditCardPopup = new TopupViews.CreditCardPopup(mTransactionSummary, true);
				oCreditCardPopup.Disappearing += async (sender2, e2) =>
				{
					// The outcome is read from the card page's BindingContext when it disappears.
					// Null means no outcome and nothing is shown, "Success" ticks the card icon,
					// and any other value shows an error.
					if (oCreditCardPopup.BindingContext != null)
					{
						if (oCreditCardPopup.BindingContext.ToString() == "Success")
						{
							Device.BeginInvokeOnMainThread(async () =>
							{
								imgProof0.Icon = "ion-ios-checkmark-circle";
								imgProof0.IconColor = Color.Green;
							});
						}
						else
						{
							var ErrorMessage = Resx.AppResources.EnterYourCreditCardDetails;
							Device.BeginInvokeOnMainThread(async () =>
							{
								await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
							});
						}
					}

				};

				// Pushed as a full page on the navigation stack, unlike the popups used elsewhere.
				await Navigation.PushAsync(oCreditCardPopup);
			}
			catch (Exception ex)
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					Settings.Default.ShowError2(ex.Message);
				});
			}

		}

		/// <summary>
		/// Event that manage Button Click handling
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CancelHandle_Clicked(object sender, EventArgs e)
		{
			// Resets the outcome flag so leaving by cancel never reports completion.
			BindingContext = null;
			Navigation.PopAsync();
		}

		// Take pictures
		async void TakePicture1(object sender, EventArgs e)
		{
			try
			{
				await CrossMedia.Current.Initialize();

				// Both the presence of a camera and photo capture support are required before
				// capture is attempted.
				if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
				{
					await DisplayAlert("No Camera", ":( No camera available.", "OK");
					return;
				}

				var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
				{
					CompressionQuality = 92,
					PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
					Directory = "SelraRia",
					Name = "IDBook.png"
				});

				// A null file means the user cancelled the capture, so the stored document and its
				// icon stay as they were.
				if (file == null)
					return;

				var soureBase64 = "";
				// The photo is copied into memory, the media file is disposed, and the bytes are
				// encoded. Base64 grows the size by about four thirds, so 300,000 bytes become
				// 400,000 characters.
				using (var memoryStream = new System.IO.MemoryStream())
				{
					file.GetStream().CopyTo(memoryStream);
					file.Dispose();
					soureBase64 = System.Convert.ToBase64String(memoryStream.ToArray());
				}


				// Set Value
				mTransactionSummary.ImageDocument = soureBase64;

				imgProof1.Icon = "ion-ios-checkmark-circle";
				imgProof1.IconColor = Color.Green;
			}
			catch (Exception ex)
			{
				Settings.Default.ShowError(ex.Message);
			}

		}

		// Take pictures
		async void TakePicture2(object sender, EventArgs e)
		{
			try
			{
				await CrossMedia.Current.Initialize();

				if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
				{
					await DisplayAlert("No Camera", ":( No camera available.", "OK");
					return;
				}

				// Same capture steps as TakePicture1, but the result goes to ImageSelfie and ticks
				// the second proof icon.
				var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
				{
					CompressionQuality = 92,
					PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
					Directory = "SelraRia",
					Name = "Selfie.png"
				});

				if (file == null)
					return;

				var soureBase64 = "";
				using (var memoryStream = new System.IO.MemoryStream())
				{
					file.GetStream().CopyTo(memoryStream);
					file.Dispose();
					soureBase64 = System.Convert.ToBase64String(memoryStream.ToArray());
				}


				// Set Value
				mTransactionSummary.ImageSelfie = soureBase64;

				imgProof2.Icon = "ion-ios-checkmark-circle";
				imgProof2.IconColor = Color.Green;
			}
			catch (Exception ex)
			{
				Settings.Default.ShowError(ex.Message);
			}

		}

	}
}
