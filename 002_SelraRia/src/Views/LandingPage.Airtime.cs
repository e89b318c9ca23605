/*
 * Runs the landing page's purchase flows as chains of popups. Each popup's Disappearing handler
 * reads the user's choice from that popup's BindingContext and opens the next popup, and a null
 * BindingContext ends the chain. The category popup branches to a TV path or an airtime path. Each
 * path posts the same device and user form fields to the Settings API while a loader popup is
 * shown, and stores the returned list on Settings.Default before opening the next popup. Choices
 * are written into the shared oTransactionSummary, which goBuyAirtime resets. startMsecure holds
 * isBusy true while its page is open.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Helpers;
using System.Net.Http;
using Newtonsoft.Json;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using ZXing.Net.Mobile.Forms;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
		async void goGetNetworks()
		{
			// This try only covers building and pushing the category popup; the Disappearing
			// handlers run later, so exceptions thrown inside them are not caught here.
			try
			{
				ProductViews.ProductCategoryPopup popup2 = new ProductViews.ProductCategoryPopup();

				popup2.Disappearing += async (sender2, e2) => {
					// A null BindingContext means the popup closed without a choice, so nothing
					// further happens.
					if (popup2.BindingContext != null)
					{
						string oCategory = popup2.BindingContext.ToString();
						// Only "tv" and "airtime" start a request; any other non-null choice shows
						// the ComingSoon message.
						if (oCategory == "tv")
						{
							// The loader is pushed before the request, and every exit path below
							// removes it or pops all popups before showing a result.
							await Navigation.PushPopupAsync(this.oPageLoader);
							string StaffUrl = Settings.Default.ApiUrl + "Settings/";
							HttpClient client = new HttpClient();
							// 256000 bytes; with PostAsync's default buffering, a larger response
							// makes the call throw, which the catch below handles like a network
							// failure.
							client.MaxResponseContentBufferSize = 256000;
							// The trailing slash makes "GetVoucherProducts" resolve to ApiUrl +
							// "Settings/GetVoucherProducts"; without it, the relative name would
							// replace the "Settings" segment.
							client.BaseAddress = new Uri(StaffUrl);
							// RequestData is a JSON string carried inside the form body, e.g.
							// {"CountryID":<id>,"ProductType":"TV"}.
							var request = JsonConvert.SerializeObject(new Dictionary<string, object> { { "CountryID", oTransactionSummary.CountryID }, { "ProductType", "TV" } });
							// DeviceKey is sent as both DeviceKey and DeviceToken, and UserToken
							// as both UserToken and SessionToken.
							FormUrlEncodedContent content = new FormUrlEncodedContent(new[] {
							   new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
							   new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
							   new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
							   new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
							   new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
							   new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
							   new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
							   new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
							   new KeyValuePair<string, string>("RequestData", request),
							   new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
							   new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
							});
							HttpResponseMessage response;
							try
							{
								// If the send fails, the loader is removed and a generic error is
								// shown, and the flow stops.
								response = await client.PostAsync("GetVoucherProducts", content);
							}
							catch (Exception)
							{
								await Navigation.RemovePopupPageAsync(this.oPageLoader);
								Settings.Default.ShowError(AppResources.Wewereunabletoprocesthisrequest);
								return;
							}

							if (response.IsSuccessStatusCode)
							{
								var responseString = await response.Content.ReadAsStringAsync();
								// ResponseData in this envelope is itself a JSON string, so it is
								// deserialized a second time below.
								dynamic jData = JsonConvert.DeserializeObject(responseString);
								await Navigation.RemovePopupPageAsync(this.oPageLoader);

								string ResponseData = jData.ResponseData;
								// The product list is stored before ResponseStatus is checked, so
								// an error response also replaces VoucherProductList.
								Settings.Default.VoucherProductList = JsonConvert.DeserializeObject(ResponseData);

								if (jData.ResponseStatus == "success")
								{
									// TV chain: product category, then product list, then product
									// detail, then payment option, then goBuyVoucher.
									ProductViews.TVProductPopup popup = new ProductViews.TVProductPopup();
									popup.Disappearing += async (sender3, e3) => {
										if (popup.BindingContext != null)
										{
											string ProductCategoryID = popup.BindingContext.ToString();
											ProductViews.TVProductListPopup popup0 = new ProductViews.TVProductListPopup(ProductCategoryID);
											popup0.Disappearing += async (sender4, e4) => {
												if (popup0.BindingContext != null)
												{
													// The selected item is cast to ListItems; its Title,
													// Extra1 and ImageURL become the summary's product
													// name, ID and logo.
													ListItems oProduct = (ListItems)popup0.BindingContext;
													oTransactionSummary.ProductName = oProduct.Title;
													oTransactionSummary.ProductID = oProduct.Extra1;
													oTransactionSummary.ProductLogo = oProduct.ImageURL;
													ProductViews.TVProductDetailPopup popup1 = new ProductViews.TVProductDetailPopup(oTransactionSummary);
													popup1.Disappearing += async (sender5, e5) => {
														if (popup1.BindingContext != null)
														{
															// The payment popup only continues to goBuyVoucher
															// when it closes with a non-null BindingContext.
															PaymentOptionPopup popup3 = new PaymentOptionPopup();
															popup3.Disappearing += async (sender6, e6) => {
																if (popup3.BindingContext != null)
																{
																	goBuyVoucher();
																}
															};
															await Navigation.PushPopupAsync(popup3);
														}
													};
													await Navigation.PushPopupAsync(popup1);
												}
											};
											await Navigation.PushPopupAsync(popup0);
										}
									};
									await Navigation.PushPopupAsync(popup);
								}
								else
								{
									string ErrorMessage = jData.ResponseError;
									// The error popup is pushed on the main thread. A failure
									// while clearing the popup stack is ignored so that the
									// message is still shown.
									Device.BeginInvokeOnMainThread(async () => {
										try
										{
											await Navigation.PopAllPopupAsync();
										}
										catch (Exception )
										{

										}
										await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
									});
								}
							}
							else
							{
								await Navigation.RemovePopupPageAsync(this.oPageLoader);
								string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
								// A non-success HTTP status clears all popups, shows the generic
								// error, then pops the landing page's own navigation entry.
								Device.BeginInvokeOnMainThread(async () => {
									try
									{
										await Navigation.PopAllPopupAsync();
									}
									catch (Exception )
									{

									}
									await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
									await Navigation.PopAsync();
								});
							}
						}
						else if (oCategory == "airtime")
						{
							await Navigation.PushPopupAsync(this.oPageLoader);
							string StaffUrl = Settings.Default.ApiUrl + "Settings/";
							HttpClient client = new HttpClient();
							client.MaxResponseContentBufferSize = 256000;
							client.BaseAddress = new Uri(StaffUrl);
							// The airtime request carries only CountryID, with no ProductType.
							var request = JsonConvert.SerializeObject(new Dictionary<string, object> { { "CountryID", oTransactionSummary.CountryID } });
							FormUrlEncodedContent content = new FormUrlEncodedContent(new[] {
							   new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
							   new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
							   new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
							   new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
							   new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
							   new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
							   new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
							   new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
							   new KeyValuePair<string, string>("RequestData", request),
							   new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
							   new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
							});
							HttpResponseMessage response;
							try
							{
								// Same endpoint base and form fields as the TV path, but posted to
								// GetNetworks.
								response = await client.PostAsync("GetNetworks", content);
							}
							catch (Exception)
							{
								await Navigation.RemovePopupPageAsync(this.oPageLoader);
								Settings.Default.ShowError(AppResources.Wewereunabletoprocesthisrequest);
								return;
							}

							if (response.IsSuccessStatusCode)
							{
								var responseString = await response.Content.ReadAsStringAsync();
								dynamic jData = JsonConvert.DeserializeObject(responseString);
								await Navigation.RemovePopupPageAsync(this.oPageLoader);

								string ResponseData = jData.ResponseData;
								// The network list is stored before the status check, as in the TV
								// path.
								Settings.Default.NetworkList = JsonConvert.DeserializeObject(ResponseData);

								if (jData.ResponseStatus == "success")
								{
									// The network popup gets the shared summary. The chosen
									// network's Title and Extra1 become NetworkName and NetworkID
									// before goGetProducts continues the flow.
									ProductViews.NetworkListPopup oNetworkListPopup = new ProductViews.NetworkListPopup(oTransactionSummary);
									oNetworkListPopup.Disappearing += async (sender3, e3) => {
										if (oNetworkListPopup.BindingContext != null)
										{
											ListItems oNetwork = (ListItems)oNetworkListPopup.BindingContext;
											oTransactionSummary.NetworkName = oNetwork.Title;
											oTransactionSummary.NetworkID = oNetwork.Extra1;
											goGetProducts();
										}
									};
									await Navigation.PushPopupAsync(oNetworkListPopup);
								}
								else
								{
									string ErrorMessage = jData.ResponseError;
									Device.BeginInvokeOnMainThread(async () => {
										try
										{
											await Navigation.PopAllPopupAsync();
										}
										catch (Exception )
										{

										}
										await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
									});
								}
							}
							else
							{
								// Same HTTP-failure handling as the TV path, including the final
								// PopAsync.
								await Navigation.RemovePopupPageAsync(this.oPageLoader);
								string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
								Device.BeginInvokeOnMainThread(async () => {
									try
									{
										await Navigation.PopAllPopupAsync();
									}
									catch (Exception )
									{

									}
									await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
									await Navigation.PopAsync();
								});
							}
						} else {
							Settings.Default.ShowError(AppResources.ComingSoon);
						}
					}
				};
				await Navigation.PushPopupAsync(popup2);
			}
			catch (Exception xn)
			{
				// Only errors raised while creating or pushing the category popup reach this
				// message.
				Settings.Default.ShowError(xn.Message);
			}


		}
		async void goBuyAirtime()
		{
			// A new summary is created so that selections from an earlier purchase do not carry
			// into this one. The popups and flows above write into it.
			oTransactionSummary = new DataModel.TransactionSummary();
			CountryChoicePopup popup1 = new CountryChoicePopup();
			// The popup answers "MyCountry" or "OtherCountry"; LandingPage.Handlers reads that answer.
			AttachCountryChoiceHandler(popup1);
			await Navigation.PushPopupAsync(popup1);
		}
		/// <summary>
		/// isBusy is set to true before the MSecure page is pushed and cleared only when that page
		/// disappears.
		/// </summary>
		async void startMsecure()
		{
			isBusy = true;
			MSecurePopup otMSecurePopup = new MSecurePopup();
			otMSecurePopup.Disappearing += (sender3, e3) => {
				isBusy = false;

			};
			await Navigation.PushAsync(otMSecurePopup);
		}
    }
}
