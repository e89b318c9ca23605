/*
 * Loads exchange rates for the send-money page from the server's Settings endpoint while a loader
 * popup is shown. On success it keeps the response data in Settings, picks the ZAR-to-USD entry
 * into ExchangeRateZAR, and only then loads beneficiaries. On a failed status it shows an error
 * popup and leaves the page, and exceptions are reported through Settings.Default.ShowError.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Helpers;
using Plugin.DeviceInfo;
using ImageCircle.Forms.Plugin.Abstractions;
using Plugin.Media.Abstractions;
using Plugin.Media;
using SelraRia.Views;
using SelraRia.Resx;
using Newtonsoft.Json;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
		/// <summary>
		/// Being async void, callers cannot await it or see its exceptions, so every failure is
		/// handled inside.
		/// </summary>
		async void getExchangeRate()
		{
			string ErrorMessage = default(string);

			try
			{
				await Navigation.PushPopupAsync(oPageLoader);
				string devurl = Settings.Default.ApiUrl + "Settings/";
				HttpClient client = new HttpClient();
				client.MaxResponseContentBufferSize = 256000;

				client.BaseAddress = new Uri(devurl);

				// The currency pair travels as one JSON string in the RequestData form field, next
				// to the device and token fields.
				Dictionary<string, dynamic> RequestData = new Dictionary<string, dynamic>();
				RequestData.Add("From", Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode);
				RequestData.Add("To", oTransactionSummary.ReceivingCurrencyCode);
				var jsonData = JsonConvert.SerializeObject(RequestData);

				var content = new FormUrlEncodedContent(new[]
				{
					new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
					new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
					new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
					new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
					new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
					new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
					new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
					new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
					new KeyValuePair<string, string>("RequestData", jsonData),
					new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
					new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
				});


				HttpResponseMessage response = await client.PostAsync("GetExchangeRates", content);

				if (response.IsSuccessStatusCode)
				{
					dynamic Result = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

					Settings.Default.ExchangeRateData = Result.ResponseData;

					await Navigation.RemovePopupPageAsync(oPageLoader);

					dynamic ExchangeRateData = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
					// If several ZAR-to-USD entries exist the last one wins, and if none exists
					// ExchangeRateZAR keeps whatever value it had before.
					foreach (var Item in ExchangeRateData)
					{
						if (Item.FromCurrencyCode == "ZAR" && Item.ToCurrencyCode == "USD")
						{
							ExchangeRateZAR = Item;
						}
					}

					// Beneficiaries are fetched only after the rates succeed, so the two requests
					// never overlap.
					getSendMoneyBeneficiaries();
				}
				else
				{
					await Navigation.RemovePopupPageAsync(oPageLoader);
					ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							// Clearing popups may fail when none are open, so that failure is
							// ignored before the error popup is shown.
							await Navigation.PopAllPopupAsync();
						}
						catch (Exception)
						{ 
				
						}
						await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
						// Leaves the send-money page, since it cannot go on without rates.
						await Navigation.PopAsync();

						return;
					});
				}
			}
			catch (Exception ex)
			{
				// Exceptions close the loader popup if it is still shown, then show a message.
				try
				{
					// The loader may already have been removed before the exception was thrown, so
					// a second removal failure is swallowed.
					await Navigation.RemovePopupPageAsync(oPageLoader);
				}
				catch (Exception)
				{
				}
				Settings.Default.ShowError(ex.Message);
			}
		}
	}
}
