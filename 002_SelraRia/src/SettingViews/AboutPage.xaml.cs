/*
 * Shows one of several server-supplied HTML texts (about, privacy policy, terms, or per-country
 * limits) in a web view. The constructor stores which text is wanted and starts getAboutUs.
 * getAboutUs shows a loader popup, sends a GET request carrying device and user fields as a query
 * string, and picks the item in the JSON reply whose name matches; a device language of "fr"
 * selects French and any other language selects English. SetAboutUsData then replaces the page
 * content with a new WebView holding that HTML. On failure, all popups are cleared, an error popup
 * is shown and the page is popped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Helpers;
using Newtonsoft.Json;
using Plugin.Iconize;

namespace SelraRia.SettingViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
		/// <summary>
		/// Holds the most recent WebView built by SetAboutUsData; it is replaced on each call.
		/// </summary>
		private WebView _webView;
		/// <summary>
		/// Compared against exact, case-sensitive strings in getAboutUs, so an unknown value sets
		/// no title and shows no content.
		/// </summary>
		string _AboutType = "AboutUs";
		/// <summary>
		/// A single instance, so the same object that is pushed can later be removed by
		/// RemovePopupPageAsync.
		/// </summary>
		PageLoader oPageLoader = new PageLoader();

		public AboutPage(string AboutType)
        {
            InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, true);
			_AboutType = AboutType;

			// This call is not awaited, so the constructor returns at the first await inside
			// getAboutUs and the rest runs later.
			getAboutUs();
		}
		protected override void OnAppearing()
		{
			base.OnAppearing();   // Always call base method first
		}
		void SetAboutUsData(string HTMLData)
		{
			// A new WebView is built on every call, so if several items match, the last one passed
			// in is what stays on screen.
			_webView = new WebView
			{
				Margin = new Thickness(0, 10, 0, 0),
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
			};

			Content = _webView;

			var htmlSource = new HtmlWebViewSource();
			// The fragment is inserted as is, without escaping, so it must already be valid HTML.
			htmlSource.Html = "<html><body> " + HTMLData + "</body></html>";
			_webView.Source = htmlSource;
		}

		private async void getAboutUs()
		{
			try
			{

				string url = Settings.Default.ApiUrl + "Settings/GetAboutUs";

				await Navigation.PushPopupAsync(oPageLoader);
				var client = new HttpClient();
				// A response larger than 256000 bytes makes GetAsync throw, which lands in the
				// outer catch.
				client.MaxResponseContentBufferSize = 256000;
				client.BaseAddress = new Uri(url);
				var RequestData = "";
				// The form encoding only builds a URL-encoded query string; the request is a GET
				// with no body.
				var oLoginData = new FormUrlEncodedContent(new[]
{
	new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
	new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
	new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
	new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
	new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
	new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
	new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
	new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
	new KeyValuePair<string, string>("RequestData", RequestData),
	new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
	new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
});

				// For example, url becomes
				// ".../Settings/GetAboutUs?DevicePlatform=...&DeviceVersion=...", with each value
				// percent-encoded.
				url = url + "?" + await oLoginData.ReadAsStringAsync();
				Uri uriRes = new Uri(@url);
				var oResult = await client.GetAsync(uriRes);
				if (oResult.IsSuccessStatusCode)
				{
					// The reply is an envelope whose ResponseData is itself a JSON string, so it
					// is parsed a second time below.
					dynamic JsonResult = JsonConvert.DeserializeObject(await oResult.Content.ReadAsStringAsync());
					if ((string)JsonResult.ResponseStatus == "success")
					{
						string ResponseData = JsonResult.ResponseData;
						dynamic JsonDeData = JsonConvert.DeserializeObject(ResponseData);
						// Each text branch loops over all of AboutUsContent and calls
						// SetAboutUsData for every item whose ItemName matches.
						if (_AboutType == "AboutUs")
						{
							this.Title = Resx.AppResources.AboutSelraRia;
							if (Settings.Default.DeviceLanguage == "fr")
							{
								foreach (var x in JsonDeData.AboutUsContent)
								{
									if (x.ItemName == "AboutUs")
									{
										string HTMLData = x.French;
										SetAboutUsData(HTMLData);
									}
								}
							}
							else
							{
								foreach (var x in JsonDeData.AboutUsContent)
								{
									if (x.ItemName == "AboutUs")
									{
										string HTMLData = x.English;
										SetAboutUsData(HTMLData);
									}
								}
							}

						}

						if (_AboutType == "Privacypolicy")
						{
							this.Title = Resx.AppResources.PrivacyPolicy;
							if (Settings.Default.DeviceLanguage == "fr")
							{
								foreach (var x in JsonDeData.AboutUsContent)
								{
									if (x.ItemName == "Privacypolicy")
									{
										string HTMLData = x.French;
										SetAboutUsData(HTMLData);
									}
								}
							}
							else
							{
								foreach (var x in JsonDeData.AboutUsContent)
								{
									if (x.ItemName == "Privacypolicy")
									{
										string HTMLData = x.English;
										SetAboutUsData(HTMLData);
									}
								}
							}

						}

						if (_AboutType == "TermsAndConditions")
						{
							this.Title = Resx.AppResources.TAndCs;
							if (Settings.Default.DeviceLanguage == "fr")
							{
								foreach (var x in JsonDeData.AboutUsContent)
								{
									if (x.ItemName == "TermsAndConditions")
									{
										string HTMLData = x.French;
										SetAboutUsData(HTMLData);
									}
								}
							}
							else
							{
								foreach (var x in JsonDeData.AboutUsContent)
								{
									if (x.ItemName == "TermsAndConditions")
									{
										string HTMLData = x.English;
										SetAboutUsData(HTMLData);
									}

								}
							}

						}
						if (_AboutType == "Limits")
						{
							this.Title = Resx.AppResources.Limits;
							// For Limits the text depends on a country, so the content is set in
							// the Disappearing handler after the user leaves the popup.
							CountryPopup oCountryPopup = new CountryPopup(CountryFeatures.All);
							oCountryPopup.Disappearing += (async (sender2, e2) =>
							{
								// A null BindingContext means no country was picked, and the page
								// keeps its current content.
								if (oCountryPopup.BindingContext != null)
								{
									ListItems j = (ListItems)oCountryPopup.BindingContext;
									var Title = j.Title;
									var Description = j.Description;
									var Extra1 = j.Extra1;
									var Extra2 = j.Extra2;  //Country
									List<string> allowedCountry = new List<string>
		{
			"00d7ca30-15fd-11e6-b2cb-43cb45c7dc82",
			"bc9fda10-d46b-11e5-a96e-c7694952853f",
			"c612acd0-d46b-11e5-a96e-c7694952853f"
		};

									// Any id outside the three listed, including null, falls back
									// to the first id in the list.
									if (!allowedCountry.Contains(Extra2))
									{
										Extra2 = "00d7ca30-15fd-11e6-b2cb-43cb45c7dc82";
									}
									if (Settings.Default.DeviceLanguage == "fr")
									{
										foreach (var x in JsonDeData.Countries)
										{
											if (x.Id == Extra2)
											{
												string HTMLData = x.LimitTextFrench;
												SetAboutUsData(HTMLData);
											}
										}
									}
									else
									{
										foreach (var x in JsonDeData.Countries)
										{
											if (x.Id == Extra2)
											{
												string HTMLData = x.LimitTextEnglish;
												SetAboutUsData(HTMLData);
											}
										}
									}
								}


							});
							// The country popup is pushed before the loader is removed below.
							await Navigation.PushPopupAsync(oCountryPopup);

						}
						// Only the success path removes the loader this way; the failure paths
						// clear it with PopAllPopupAsync.
						await Navigation.RemovePopupPageAsync(oPageLoader);

					}
					else
					{
						BindingContext = "failed";
						string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
						// The popup and navigation calls are posted to the main thread. Any
						// exception from PopAllPopupAsync is swallowed, so the error popup is
						// still shown.
						Device.BeginInvokeOnMainThread(async () =>
						{
							try
							{
								await Navigation.PopAllPopupAsync();
							}
							catch (Exception ex)
							{
							}
							await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
							// This closes the page itself after the error popup appears, returning
							// the user to the previous page.
							await Navigation.PopAsync();
						});
					}
				}
				else
				{
					// A non-success HTTP status gets the same recovery as a failed ResponseStatus,
					// except that BindingContext is left unchanged.
					string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							await Navigation.PopAllPopupAsync();
						}
						catch (Exception ex)
						{
						}
						await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
						await Navigation.PopAsync();
					});

				}
			}
			catch (Exception ex)
			{
				// Network errors, JSON parse errors and missing members on the dynamic results all
				// end here.
				string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
				Device.BeginInvokeOnMainThread(async () =>
				{
					try
					{
						await Navigation.PopAllPopupAsync();
					}
					catch (Exception exp)
					{}
					await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
					await Navigation.PopAsync();
				});
			}
		}
    }
}
