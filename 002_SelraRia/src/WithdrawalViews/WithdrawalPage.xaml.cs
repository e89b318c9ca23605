/*
 * Sets up a withdrawal quote screen. The constructor starts getExchangeRate, which shows a loader
 * and posts to the Settings API. On success it stores the returned rate data and calls PageEntry,
 * which reads the saved user profile and opens an account-choice popup. PageCalculate turns
 * dblAmount into received, deducted and fee figures through QuoteCalculation, then writes them to
 * the labels and to oTransactionSummary. isSwitchOne decides whether dblAmount is the amount
 * received or the amount paid.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.WithdrawalViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WithdrawalPage : ContentPage
	{
		/// <summary>
		/// Amount currently being quoted; PageCalculate overwrites it with the validated value. It
		/// defaults to 0, so the constructor shows zeroes.
		/// </summary>
		double dblAmount;
		/// <summary>
		/// Validated amount in whole cents as text, for example 25.5 becomes "2550".
		/// </summary>
		string strAmount = "";
		QuoteCalculation oQuoteCalculation = new QuoteCalculation();
		private PageLoader oPageLoader = new PageLoader();
		private string sType = "";
		private WithdrawalOptionsPopup oWithdrawalOptionsPopup = new WithdrawalOptionsPopup();

		/// <summary>
		/// True means dblAmount is the amount received (AmountToSendReload); false means it is the
		/// amount deducted (AmountToDeduct).
		/// </summary>
		bool isSwitchOne = true;

		string strCurrency = "";
		string strRealCurrency = "";

		TransactionSummary oTransactionSummary = new TransactionSummary();

		// Set in PageEntry, read by PopDestination (WithdrawalPage.Destination).
		dynamic ExchangeRate;
		/// <summary>
		/// Saved user profile from Settings, read dynamically through UserCurrencyDetails in
		/// PageEntry.
		/// </summary>
		dynamic JsonDe;
		string strExchanteRate = "";
		AccountChoicePopup accountChoicePopup;

		public WithdrawalPage()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, false);

			// dblAmount is still 0 here, so both labels start at 0.00 in the current culture's N2
			// format.
			lblAmount.Text = dblAmount.ToString("N2");
			lblAmountPay.Text = dblAmount.ToString("N2");
			// Not awaited. The constructor returns while the request runs, and PageEntry only runs
			// after it succeeds.
			getExchangeRate();

		}
		async void PageEntry()
		{
			try
			{
				// Both currency codes are the user's RealCurrencyCode and the rate is fixed at
				// 1.0, so the quote is a same-currency one.
				oQuoteCalculation.TransactionCategory = TransactionCategory.Withdrawal;

				ExchangeRate = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
				// Assigned as stored, not parsed, unlike the exchange-rate data above.
				JsonDe = Settings.Default.UserProfile;

				strCurrency = JsonDe.UserCurrencyDetails.Currency;
				strRealCurrency = JsonDe.UserCurrencyDetails.RealCurrency;
				oQuoteCalculation.ReceivingCurrencyCode = JsonDe.UserCurrencyDetails.RealCurrencyCode;
				oQuoteCalculation.ReceivingCurrencyName = strRealCurrency;

				oQuoteCalculation.SendingCurrencyCode = JsonDe.UserCurrencyDetails.RealCurrencyCode;
				oQuoteCalculation.SendingCurrencyName = strRealCurrency;

				oQuoteCalculation.isSameCurrency = true;

				btnAmount.Text = AppResources.YouReceive + " (" + strRealCurrency + ")";
				btnAmountPay.Text = AppResources.YouPay + " (" + strCurrency + ")";

				oQuoteCalculation.ExchangeRate = 1.0;

				strExchanteRate = "";

				accountChoicePopup = new AccountChoicePopup(AppResources.Whataccountareyouwithdrawingfrom);
				// Subscribed before the push so the handler runs when the user closes the popup.
				// Each PageEntry call builds a new popup.
				accountChoicePopup.Disappearing += PopDestination;

				await this.Navigation.PushPopupAsync(accountChoicePopup);
			}
			catch (Exception ex)
			{
                Settings.Default.ShowError(ex.Message);
			}
		}

		private async void getExchangeRate()
		{
			string ErrorMessage;
			try
			{
				// The loader is pushed before the request and removed on both status branches and
				// in the catch below when an exception is thrown.
				await Navigation.PushPopupAsync(oPageLoader);

				string wapiURL = Settings.Default.ApiUrl + "Settings/";
				var wapiClient = new HttpClient();
				// With this limit, a response body over 256000 bytes makes the call throw, and the
				// outer catch handles it.
				wapiClient.MaxResponseContentBufferSize = 256000;
				wapiClient.BaseAddress = new Uri(wapiURL);

				// Serialized to a JSON string and sent as the single RequestData form field beside
				// the device and token fields.
				var data = new Dictionary<String, Object>
				{
					{ "From", "USD" },
					{ "To", "ZAR" }
				};
				string RequestData = JsonConvert.SerializeObject(data);

				var parameter = new FormUrlEncodedContent(new[]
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
					new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
				});

				var response = await wapiClient.PostAsync("GetExchangeRate", parameter);

				if (response.IsSuccessStatusCode)
				{
					var content = await response.Content.ReadAsStringAsync();
					dynamic ResponseData = JsonConvert.DeserializeObject(content);

					// PageEntry parses this setting again with JsonConvert, so it must be written
					// before PageEntry is called below.
					Settings.Default.ExchangeRateData = ResponseData.ResponseData;

					await Navigation.RemovePopupPageAsync(oPageLoader);

					// PageEntry is async void and not awaited. Its own catch reports its errors.
					PageEntry();

				}
				else
				{
					await Navigation.RemovePopupPageAsync(oPageLoader);

					ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

					// Runs on the UI thread. Popup errors are ignored so the error popup still
					// appears and the page is popped, returning the user to the previous page.
					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							await Navigation.PopAllPopupAsync(true);
						}
						catch (Exception)
						{

						}

						await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
						await Navigation.PopAsync();
					});
				}
			}

			catch (Exception ex)
			{
				// Removing the loader can fail, for example if PushPopupAsync itself threw. That
				// failure is ignored so ShowError still reports the original exception.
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


		/// <summary>
		/// Recomputes the quote from dblAmount and isSwitchOne, then refreshes the labels and
		/// oTransactionSummary.
		/// </summary>
		private void PageCalculate()
		{
			// Exact, case-sensitive match. Any other account value, including null, takes the card
			// branch using CalculateCard.
			if (Settings.Default.CurrentAccount == "Wallet")
			{
				if (isSwitchOne)
				{
					// The amount is validated first and read back, so the calculation and labels
					// below use the value ValidateAmountN left in AmountToSendReload rather than
					// the raw input.
					oQuoteCalculation.ValidateAmountN(0.0, dblAmount, TransactionDirection.AmountSendReload);
					dblAmount = oQuoteCalculation.AmountToSendReload;
					// Math.Round uses banker's rounding at exact halves; 25.5 gives 2550.
					strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
					oQuoteCalculation.Calculate(0.0, dblAmount, TransactionDirection.AmountSendReload);

					lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
					lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");

					oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
					oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
					oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
				}
				else
				{
					// Paying side: the same validate, read back and calculate order, but through
					// AmountToDeduct.
					oQuoteCalculation.ValidateAmountN(dblAmount, 0.0, TransactionDirection.AmountDeduct);
					dblAmount = oQuoteCalculation.AmountToDeduct;
					strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
					oQuoteCalculation.Calculate(dblAmount, 0.0, TransactionDirection.AmountDeduct);

					oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
					oTransactionSummary.AmountSending = dblAmount.ToString("N2");
					oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");

					lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
					lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
				}

				// Wallet fees are labelled with the user's strCurrency.
				lblFee.Text = string.Format(AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), strCurrency);
				lblExchange.Text = string.Format(AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);

			}
			else
			{
				if (isSwitchOne)
				{
					// Same steps as the wallet branch, except the quote comes from CalculateCard.
					oQuoteCalculation.ValidateAmountN(0.0, dblAmount, TransactionDirection.AmountSendReload);
					dblAmount = oQuoteCalculation.AmountToSendReload;
					strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
					oQuoteCalculation.CalculateCard(0.0, dblAmount, TransactionDirection.AmountSendReload);

					lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
					lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");

					oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
					oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
					oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
				}
				else
				{
					oQuoteCalculation.ValidateAmountN(dblAmount, 0.0, TransactionDirection.AmountDeduct);
					dblAmount = oQuoteCalculation.AmountToDeduct;
					strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
					oQuoteCalculation.CalculateCard(dblAmount, 0.0, TransactionDirection.AmountDeduct);

					oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
					oTransactionSummary.AmountSending = dblAmount.ToString("N2");
					oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");

					lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
					lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
				}

				// Card fees are always labelled with the literal "USD", whatever the user's
				// currency.
				lblFee.Text = string.Format(AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), "USD");
				lblExchange.Text = string.Format(AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
			}
		}
	}
}
