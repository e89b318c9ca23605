/*
 * Fetches the signed-in user's saved payout accounts and then walks the user through choosing one
 * and confirming a transfer. getAccounts shows a loader and posts device and user tokens as a form
 * to the GetAccounts endpoint. On success it stores the returned lists in settings and branches on
 * sType to push a bank, mobile or card list popup. Picking an item copies its fields into
 * oTransactionSummary and opens a summary popup, and closing that popup with "Continue" calls the
 * matching send method. A failed status clears the popups, shows an error and pops the page.
 */
using SelraRia.CardViews;
using SelraRia.DataModel;
using System;
using System.Collections.Generic;

using Xamarin.Forms;

using Xamarin.Forms.Xaml;
using SelraRia.Helpers;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using SelraRia.SettingViews;
using System.Net.Http;
using Newtonsoft.Json;

namespace SelraRia.SendMoneyViews
{
	public partial class SendMoneyPage : ContentPage
	{
		/// <summary>
		/// Chooses the branch after the accounts load. A value that matches no case removes the
		/// loader and shows nothing further.
		/// </summary>
		string sType = "";
		/// <summary>
		/// Declared async void, so callers cannot await it or catch its exceptions; the outer
		/// try/catch handles every failure here.
		/// </summary>
		async void getAccounts ()
		{
			try
			{
				// Every later path removes this loader: the success path and error path do it
				// explicitly, and the catch does it too.
				await Navigation.PushPopupAsync (oPageLoader);;

				string url = Settings.Default.ApiUrl + "User/";
				var client = new HttpClient ();
				// A response body larger than 256000 bytes makes the request throw, which ends in
				// the catch below.
				client.MaxResponseContentBufferSize = 256000;
				// The trailing slash in "User/" matters: the relative "GetAccounts" then resolves
				// to ".../User/GetAccounts". Without it, "User" would be replaced.
				client.BaseAddress = new Uri (url);
				// Sent as an empty RequestData field, because this call needs no payload.
				string requestData = "";
				var formContent = new FormUrlEncodedContent (new[]
				{
					new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
					new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
					new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
					new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
					new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
					new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
					new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
					new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
					new KeyValuePair<string, string>("RequestData", requestData),
					new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
					new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken)
				});
				HttpResponseMessage httpResponse = await client.PostAsync ("GetAccounts", formContent);
				//Check HTTP Response status code and throw up message
				if (httpResponse.IsSuccessStatusCode) {
					// The body is parsed as dynamic, so the property names below are bound only at
					// runtime.
					dynamic jsonResult = JsonConvert.DeserializeObject (await httpResponse.Content.ReadAsStringAsync ());
					Settings.Default.UserBankAccounts = jsonResult.BankAccounts;
					Settings.Default.UserMobilePmts = jsonResult.MobilePmts;
					Settings.Default.UserCreditCards = jsonResult.CreditCards;
					Settings.Default.UserPayPalAccounts = jsonResult.PayPalAccounts;
					Settings.Default.UserSelraRiaCards = jsonResult.SelraRiaCards;
					await Navigation.RemovePopupPageAsync(oPageLoader);;
					// One summary popup is built here and reused by whichever list popup
					// completes. Its Disappearing handler is attached before the popup is ever
					// pushed.
					SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
					oSummaryPopup.Disappearing += async (sender2, e2) =>
					{
						// Only a binding context whose text is "Continue" moves on to sending. Any
						// other result just closes the summary.
						if(oSummaryPopup.BindingContext.ToString() == "Continue")
						{
							switch (sType) {
							case "SelraRiatoNonSelraRiaTransfer-Bank":
							case "SelraRiatoNonSelraRiaCrossBorderTransfer-Bank":
								goSendMoneyBank ();
								break;
							case "SelraRiatoNonSelraRiaTransfer-Mobile":
							case "SelraRiatoNonSelraRiaCrossBorderTransfer-Mobile":
								goSendMoney();
								break;
							case "SelraRiatoNonSelraRiaTransfer-Card":
							case "SelraRiatoNonSelraRiaCrossBorderTransfer-Card":
								goSendMoneyCard();
								break;
							}
						}
					};
					switch (sType) {
					case "SelraRiatoNonSelraRiaTransfer-Bank":
					case "SelraRiatoNonSelraRiaCrossBorderTransfer-Bank":
						oTransactionSummary.Type = "Bank Account";
						// Only the bank branch checks for an empty list. With no bank accounts it
						// hands the summary popup to BankHandle_Clicked instead of showing a list.
						if (Settings.Default.UserBankAccounts.Count == 0) {
							//Popup no Accounts added
							BankHandle_Clicked (oSummaryPopup);
						} else {
							BankAccountListPopup oBankAccountListPopup = new BankAccountListPopup(oTransactionSummary);
							oBankAccountListPopup.Disappearing += async (sender2, e2) =>
							{
								// A null binding context means the list closed without a
								// selection, so the summary is not shown.
								if(oBankAccountListPopup.BindingContext != null)
								{
									ListItems selectedItem = (ListItems)oBankAccountListPopup.BindingContext;
									oTransactionSummary.BankAccountName = selectedItem.Title;
									// For bank items, Extra1 is the bank name, Extra2 the account
									// number, Extra3 the branch code and Extra4 the bank ID.
									// Mobile and card items use these slots differently.
									oTransactionSummary.BankAccountNumber = selectedItem.Extra2;
									oTransactionSummary.BankName = selectedItem.Extra1;
									oTransactionSummary.BeneficiaryName = selectedItem.Title;
									oTransactionSummary.BeneficiaryNumber = selectedItem.Extra2;
									oTransactionSummary.BankBankBranchCode = selectedItem.Extra3;
									oTransactionSummary.BankID = selectedItem.Extra4;
									oTransactionSummary.TypeDetails = selectedItem.Description;
									oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;
									oSummaryPopup.mTransactionSummary = oTransactionSummary;
									// The reference flag is true only for bank transfers; the
									// mobile and card branches set it false.
									Helpers.Settings.Default.AppShowReference = true;
									await Navigation.PushPopupAsync(oSummaryPopup);
								}
							};
							await Navigation.PushPopupAsync(oBankAccountListPopup);
						}
						break;
					case "SelraRiatoNonSelraRiaTransfer-Mobile":
					case "SelraRiatoNonSelraRiaCrossBorderTransfer-Mobile":
						oTransactionSummary.Type = "eWallet";
						MobilePaymentListPopup oMobilePaymentListPopup = new MobilePaymentListPopup(oTransactionSummary);
						oMobilePaymentListPopup.Disappearing += async (sender2, e2) =>
						{
							if(oMobilePaymentListPopup.BindingContext != null)
							{
								ListItems selectedItem = (ListItems)oMobilePaymentListPopup.BindingContext;
								oTransactionSummary.BankAccountName = selectedItem.Title;
								// For mobile items, Extra1 is the number, Extra2 the bank ID and
								// Extra4 the recipient ID.
								oTransactionSummary.BankAccountNumber = selectedItem.Extra1;
								oTransactionSummary.BeneficiaryName = selectedItem.Title;
								oTransactionSummary.BeneficiaryNumber = selectedItem.Extra1;
								oTransactionSummary.BankID = selectedItem.Extra2;
								oTransactionSummary.RecipientID = selectedItem.Extra4;
								oTransactionSummary.TypeDetails = selectedItem.Description;
								oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;
								oSummaryPopup.mTransactionSummary = oTransactionSummary;
								Helpers.Settings.Default.AppShowReference = false;
								await Navigation.PushPopupAsync(oSummaryPopup);
							}
						};
						await Navigation.PushPopupAsync(oMobilePaymentListPopup);
						break;
					case "SelraRiatoNonSelraRiaTransfer-Card":
					case "SelraRiatoNonSelraRiaCrossBorderTransfer-Card":
						oTransactionSummary.Type = "SelraRia Card";
						SelraRiaCardListPopup oSelraRiaCardListPopup = new SelraRiaCardListPopup (oTransactionSummary);
						oSelraRiaCardListPopup.Disappearing += async (sender2, e2) =>
						{
							if(oSelraRiaCardListPopup.BindingContext != null)
							{
								ListItems selectedItem = (ListItems)oSelraRiaCardListPopup.BindingContext;
								// For card items, Extra1 is the card number, Extra2 the
								// beneficiary number and Extra4 the card description.
								oTransactionSummary.CardNumber = selectedItem.Extra1;
								oTransactionSummary.BeneficiaryName = selectedItem.Title;
								oTransactionSummary.BeneficiaryNumber = selectedItem.Extra2;
								oTransactionSummary.TypeDetails = selectedItem.Description;
								oTransactionSummary.CardDesc = selectedItem.Extra4;
								oSummaryPopup.mTransactionSummary = oTransactionSummary;
								Helpers.Settings.Default.AppShowReference = false;
								await Navigation.PushPopupAsync(oSummaryPopup);
							}
						};
						await Navigation.PushPopupAsync(oSelraRiaCardListPopup);
						break;
					}
				} else {
					await Navigation.RemovePopupPageAsync(oPageLoader);;
					String ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
					// The error path runs on the UI thread. It clears any remaining popups and
					// ignores failures there, shows the error popup, then leaves this page.
					Device.BeginInvokeOnMainThread (async () => {
						try{
							await Navigation.PopAllPopupAsync (true);
						}catch (Exception){
						}
						await Navigation.PushPopupAsync (new ErrorMessagePopup (ErrorMessage));
						await Navigation.PopAsync ();
					});
				}
			}catch (Exception ERR)
			{
				// Any exception, including a network failure, removes the loader popup if it is
				// still open and shows its message.
				try{
					// The loader may already have been removed before the exception, so a failure
					// here is swallowed.
					await Navigation.RemovePopupPageAsync(oPageLoader);
				}catch (Exception){
				}
				Settings.Default.ShowError (ERR.Message);
			}
		}

	}
}
