/*
 * Sends card and mobile payouts to the server and picks the transaction type for the payment page.
 * goSendMoneyCard and goSendMoneyMobile each show the loader popup and build one form of amount,
 * recipient, device and token fields, plus a JSON RequestData blob. They POST it to
 * AppTransactions/SendMoney, then show a success message or an error popup. Both read the shared
 * oTransactionSummary and oQuoteCalculation fields, so those must be filled before either runs.
 * processPayment maps the string sType, and whether oFriend is set, to a TransactionType, a
 * summary Type label and a follow-up setup call, while MobileHandle_Clicked opens a bank list
 * popup over the same summary object.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
	public partial class PayPage : ContentPage
	{
		/// <summary>
		/// Card payout: the JSON blob carries Type "3", the card number, and the card description
		/// as CardID. Any exception lands in the outer catch, which reports it through ShowError.
		/// That includes a Double.Parse failure on a null or non-numeric Fees string, a network
		/// error or a non-JSON reply.
		/// </summary>
		private async void goSendMoneyCard()
		{
			try
			{
				await NavigationExtension.PushPopupAsync(Navigation, oPageLoader, true);
				// The trailing slash matters. PostAsync("SendMoney") resolves against this base to
				// ApiUrl + "AppTransactions/SendMoney", and without the slash the last segment
				// would be replaced rather than extended.
				var url = Settings.Default.ApiUrl + "AppTransactions/";
				HttpClient client = new HttpClient();
				// A response body over 256,000 bytes makes the buffered PostAsync throw, which the
				// outer catch then reports.
				client.MaxResponseContentBufferSize = 256000;
				client.BaseAddress = new Uri(url);

				// The amounts stay as cleanNumber results here, while ExchangeRate alone is turned
				// into a string, so its JSON type differs from the other numbers. The JSON and the
				// form below send different placeholder recipient emails.
				var jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>{
				{ "AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
				{ "AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
				{ "Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)) },
				{ "Type", "3" },
				{ "CardNumber", oTransactionSummary.CardNumber },
				{ "RecipientEmail", "none@none.com" },
				{ "CardID", oTransactionSummary.CardDesc },
				{ "CurrentAccount", Settings.Default.CurrentAccount },
				{ "ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() } });

				// These are the flat form fields sent beside RequestData, with the amounts
				// repeated as strings. DeviceToken carries the DeviceKey value and SessionToken
				// carries UserToken, so each pair sends the same value.
				FormUrlEncodedContent form = new FormUrlEncodedContent(new[]
				{
					new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
					new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
					new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)).ToString()),
					new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
					new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
					new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
					new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
					new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
					new KeyValuePair<string, string>("RecipientEmail", "N/A"),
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
					new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
			});
				// This posts to the base address plus "SendMoney" as form-url-encoded content.
				var response = await client.PostAsync("SendMoney", form);
				if (response.IsSuccessStatusCode)
				{
					
					// The body is parsed as dynamic, so ResponseStatus and ResponseError are
					// looked up at run time and no compile-time check guards their names.
					dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

					// Any ResponseStatus other than exactly "success", including a missing one,
					// takes the error branch.
					if (JsonDe.ResponseStatus == "success")
					{
						// Card payouts show the immediate-notification text, where the mobile path
						// shows a different one.
						Settings.Default.ShowSuccess(AppResources.imediatenotification);
					}
					else
					{
						// The loader is removed first so that it does not stay on the popup stack
						// under the error popup.
						await NavigationExtension.RemovePopupPageAsync(Navigation, oPageLoader, true);
						// The dynamic ResponseError is turned into a plain string before the
						// UI-thread lambda captures it.
						string ErrorMessage = Convert.ToString(JsonDe.ResponseError);
						// Popup changes are marshalled to the UI thread. PopAllPopupAsync may
						// throw, for instance when the stack is already empty, and the swallowed
						// exception lets the error popup still show.
						Device.BeginInvokeOnMainThread(async () =>
						{
							try
							{
								await Navigation.PopAllPopupAsync(true);
							}
							catch (Exception ex)
							{
									
							}
							await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
						});
					}

				}
				else
				{
					// An HTTP failure status is handled like a server-side error, but it shows the
					// generic resource message because no response body is read.
					await NavigationExtension.RemovePopupPageAsync(Navigation, oPageLoader, true);
					string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							await Navigation.PopAllPopupAsync(true);
						}
						catch (Exception ex)
						{

						}
						await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
						// Only the HTTP-failure branch also pops the page itself. The error popup
						// stays on top while the user is taken back a screen.
						await Navigation.PopAsync();
					});
				}
					 
			}
			catch (Exception ex)
			{
				// The outer catch handles failures from parsing, the network or the awaited
				// navigation calls, and shows only ex.Message.
				Settings.Default.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Mobile payout follows the same flow as goSendMoneyCard, with Type "1" and the summary's
		/// BankID sent as MobilePmtID. The JSON blob carries no card or email fields, and success
		/// shows the five-hour notification text.
		/// </summary>
		private async void goSendMoneyMobile()
		{
			try
			{
				await NavigationExtension.PushPopupAsync(Navigation, oPageLoader, true);
				var url = Settings.Default.ApiUrl + "AppTransactions/";
				HttpClient client = new HttpClient();
				client.MaxResponseContentBufferSize = 256000;
				client.BaseAddress = new Uri(url);

				var jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>{
				{ "AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
				{ "AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
				{ "Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)) },
				{ "Type", "1" },
				{ "MobilePmtID", oTransactionSummary.BankID },
				{ "CurrentAccount", Settings.Default.CurrentAccount },
				{ "ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() } });

				FormUrlEncodedContent form = new FormUrlEncodedContent(new[]
				{
					new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
					new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
					new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)).ToString()),
					new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
					new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
					new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
					new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
					new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
					new KeyValuePair<string, string>("RecipientEmail", "N/A"),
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
					new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
			});
				// This resolves to the same AppTransactions/SendMoney endpoint as the card path,
				// so the JSON Type field is what tells the two apart.
				var response = await client.PostAsync("SendMoney", form);
				if (response.IsSuccessStatusCode)
				{

					dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

					if (JsonDe.ResponseStatus == "success")
					{
						// Success here shows the five-hour notification, in contrast to the card
						// path's immediate one.
						Settings.Default.ShowSuccess(AppResources.fivehournotification);
					}
					else
					{
						await NavigationExtension.RemovePopupPageAsync(Navigation, oPageLoader, true);
						string ErrorMessage = Convert.ToString(JsonDe.ResponseError);
						Device.BeginInvokeOnMainThread(async () =>
						{
							try
							{
								await Navigation.PopAllPopupAsync(true);
							}
							catch (Exception ex)
							{

							}
							await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
						});
					}
				}
				else
				{
					// As in the card path, the loader is removed before the UI-thread error popup.
					await NavigationExtension.RemovePopupPageAsync(Navigation, oPageLoader, true);
					string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							await Navigation.PopAllPopupAsync(true);
						}
						catch (Exception ex)
						{

						}
						await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
						// Leaves the payment page after an HTTP failure; the server-error branch
						// above stays on the page.
						await Navigation.PopAsync();
					});
				}
			}
			catch (Exception ex)
			{
				Settings.Default.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// processPayment sets oQuoteCalculation.TransactionType, often a summary Type label, and a
		/// setup call from sType, and the hyphenated and plain spellings of each option share a
		/// case. For example, "SelraRiatoNonSelraRiaCrossBorderTransfer-Mobile" gives
		/// SelraRiatoNonSelraRiaCrossBorderTransfer, "To Mobile" and a getAccounts call.
		/// </summary>
		private void processPayment()
		{
				if (oFriend == null)
				{
					switch (sType)
					{
						case "SelraRiatoNonSelraRiaTransferBank":
						case "SelraRiatoNonSelraRiaTransfer-Bank":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaTransfer;
								oTransactionSummary.Type = "To Bank";
								getAccounts();

							}
							break;
						case "SelraRiatoNonSelraRiaCrossBorderTransferBank":
						case "SelraRiatoNonSelraRiaCrossBorderTransfer-Bank":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaCrossBorderTransfer;
								oTransactionSummary.Type = "To Bank";
								getAccounts();
							}
							break;
						// Every card option gets AccountWithdrawalCard and "To Card", whether
						// cross-border or not, so the domestic and cross-border split is lost for
						// cards.
						case "SelraRiatoNonSelraRiaCrossBorderTransferCard":
						case "SelraRiatoNonSelraRiaTransferCard":
						case "SelraRiatoNonSelraRiaTransfer-Card":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalCard;
								oTransactionSummary.Type = "To Card";
								getAccounts();
							}
							break;
						// The hyphenated cross-border card spelling has its own case, but it does
						// the same as the three cases above.
						case "SelraRiatoNonSelraRiaCrossBorderTransfer-Card":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.AccountWithdrawalCard;
								oTransactionSummary.Type = "To Card";
								getAccounts();
							}
							break;
						case "SelraRiatoNonSelraRiaTransferMobile":
						case "SelraRiatoNonSelraRiaTransfer-Mobile":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaTransfer;
								oTransactionSummary.Type = "To Mobile";
								getAccounts();
							}
							break;
						case "SelraRiatoNonSelraRiaCrossBorderTransferMobile":
						case "SelraRiatoNonSelraRiaCrossBorderTransfer-Mobile":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaCrossBorderTransfer;
								oTransactionSummary.Type = "To Mobile";
								getAccounts();
							}
							break;
						// User-to-user payments call setupSelraRiaUser instead of getAccounts.
						case "SelraRiatoSelraRiaTransfer":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransfer;
								oTransactionSummary.Type = "Pay User";
								setupSelraRiaUser();
							}
							break;
						case "SelraRiatoSelraRiaTransferCrossBorder":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder;
								oTransactionSummary.Type = "Pay User";
								setupSelraRiaUser();
							}
							break;
						// This case alone leaves oTransactionSummary.Type unchanged and instead
						// sets the button text from the summary's Country.
						case "SelraRiaPmtToInstitutionNotCharged":
							{
								btnOption.Text = "To NGO or Church in " + oTransactionSummary.Country;
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiaPmtToInstitutionNotCharged;
								setupNGOSelraRiaMerchant();
							}
							break;
						case "SelraRiaPmtToInstitution":
							{
								oTransactionSummary.Type = "Pay Merchant";
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiaPmtToInstitution;
								setupSelraRiaMerchant();
							}
							break;

						// An unrecognised sType sets the button text and a user-to-user type but
						// calls no setup method.
						default:
							{
								btnOption.Text = "Pay User to";
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransfer;
							}
							break;
					}
				}
				else
				{
					// With a friend chosen, every known option goes to PaySelraRiaFriend, and
					// bank, card and mobile options fall to the default.
					switch (sType)
					{
						case "SelraRiatoSelraRiaTransfer":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransfer;
								oTransactionSummary.Type = "Pay User";
								PaySelraRiaFriend();
							}
							break;
						case "SelraRiatoSelraRiaTransferCrossBorder":
							{
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransferCrossBorder;
								oTransactionSummary.Type = "Pay User";
								PaySelraRiaFriend();
							}
							break;
						case "SelraRiaPmtToInstitutionNotCharged":
							{
								// As in the no-friend branch, this case sets the button text from
								// Country and leaves the summary Type as it was.
								btnOption.Text = "To NGO or Church in " + oTransactionSummary.Country;
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiaPmtToInstitutionNotCharged;
								PaySelraRiaFriend();
							}
							break;
						case "SelraRiaPmtToInstitution":
							{
								oTransactionSummary.Type = "Pay Merchant";
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiaPmtToInstitution;
								PaySelraRiaFriend();
							}
							break;

						default:
							{
								btnOption.Text = "Pay User to";
								oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoSelraRiaTransfer;
							}
							break;
					}
				}
		}

		/// <summary>
		/// Opens BankListPopup on the page's shared oTransactionSummary, the same object
		/// goSendMoneyMobile reads, including the BankID it sends as MobilePmtID. The Disappearing
		/// handler has an empty body, so closing the popup runs no code here.
		/// </summary>
		private async void MobileHandle_Clicked(SummaryPopup oSummaryPopup)
		{
			BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);
			oBankListPopup.Disappearing += async (sender2, e2) =>
			{
			};
			await NavigationExtension.PushPopupAsync(Navigation, oBankListPopup, true);
		}
	}
}
