/*
 * Runs a chain of popups for sending money to a new recipient in another country: a country list,
 * then a service list for that country, then a payer list for the chosen service. Each popup hands
 * back its choice through its BindingContext when it closes, and a null context is treated as a
 * cancel that pops the page. After a payer is chosen, the code looks up an exchange rate in the
 * stored JSON rate list. It then fills the shared Limits and oTransactionSummary objects from the
 * payer's Extra fields and recalculates the page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Resx;
using e = SelraRia.Resx.AppResources;
using SelraRia.Helpers;
using SelraRia.Views;
using SelraRia.SettingViews;
using Newtonsoft.Json;
using System.Globalization;
using System.Net.Http;
using ZXing.Net.Mobile.Forms;
using ZXing;
using PayPal;
using Rg.Plugins.Popup.Extensions;
namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
		/// <summary>
		/// Each later step is created and subscribed inside the Disappearing handler of the step
		/// before it, so the handlers nest in the order the user moves through them.
		/// </summary>
		async void newBeneficiary()
		{

			SettingViews.CountryPopup checkBoxListView = new SettingViews.CountryPopup(CountryFeatures.EnableMoneyTransfer);
			checkBoxListView.Disappearing += async (sender3, e3) =>
			{
				//do something after the popup is closed
				if (checkBoxListView.BindingContext != null)
				{
					// The country item gives the ID in Extra2, the name in Title and the flag in
					// ImageURL; Extra1 and Description are copied into the summary further down.
					var val = (ListItems)checkBoxListView.BindingContext;
					string CountryID = val.Extra2;
					string CountryName = val.Title;
					string CountryFlag = val.ImageURL;
					SendMoneySerPopup sendMoneySerPopup = new SendMoneySerPopup(CountryID);
					sendMoneySerPopup.Disappearing += async (sender4, e4) =>
					{
						//do something after the popup is closed
						if (sendMoneySerPopup.BindingContext != null)
						{
							var m = sendMoneySerPopup.BindingContext.ToString();

							SendMoneyPayers sendMoneyPayers = new SendMoneyPayers(m, CountryFlag);
							sendMoneyPayers.Disappearing += async (sender5, e5) =>
							{
								//do something after the popup is closed
								if (sendMoneyPayers.BindingContext != null)
								{
									var SpeedVal = (ListItems)sendMoneyPayers.BindingContext;

									var user = Settings.Default.UserProfile;

									// The Rate string on the ExchangeRateZAR field is the starting
									// value for ZAR to USD and the multiplier for other currencies
									// in the ZAR branch.
									var ExchangeRateZARInCountry = ExchangeRateZAR;
									string ExchangeRateZARInString = ExchangeRateZARInCountry.Rate;
									var ExchangeRateOfSetCurrency = "";

									dynamic OjbExchangeRate = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
									var RecCurCode = SpeedVal.Extra3;

									// A new Limits object is made for each chosen payer, so values
									// from an earlier payer are not kept in it.
									Limits = new TransactionLimitsAndFees(TransactionTypes.MoneyTransferCrossBorder);


									if (user.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                                    {


										// The loop does not break, so if several ZAR-to-USD
										// entries match, the last one wins.
										if (RecCurCode == "USD")
										{
											ExchangeRateOfSetCurrency = ExchangeRateZARInString;
											foreach (var item in OjbExchangeRate)
											{
												if (item.FromCurrencyCode == "ZAR" && item.ToCurrencyCode == "USD")
												{
													ExchangeRateOfSetCurrency = item.Rate;
													ExchangeRate = item;

													Limits.ExchangeRate = double.Parse(ExchangeRateOfSetCurrency, CultureInfo.InvariantCulture);

												}
											}
										}
										else
										{

											// Other currencies go through USD, where the
											// USD-to-target rate is multiplied by the ZAR rate
											// string. For example, "18.0" times "0.05" gives 0.9
											// in Limits.ExchangeRate, while
											// ExchangeRateOfSetCurrency keeps only "18.0".
											foreach (var item in OjbExchangeRate)
											{
												if (item.FromCurrencyCode == "USD")
												{
													if (item.ToCurrencyCode == RecCurCode)
													{
														ExchangeRateOfSetCurrency = item.Rate;
														ExchangeRate = item;
														Limits.ExchangeRate = double.Parse(ExchangeRateOfSetCurrency, CultureInfo.InvariantCulture) * double.Parse(ExchangeRateZARInString, CultureInfo.InvariantCulture);
													}
												}
											}

										}

									}
									else
									{


										// Non-ZAR users need a direct entry from their own
										// currency code to the receiving code; with no match the
										// rate string stays empty.
										foreach (var item in OjbExchangeRate)
										{
											if (item.FromCurrencyCode == user.UserCurrencyDetails.RealCurrencyCode)
											{
												if (item.ToCurrencyCode == RecCurCode)
												{
													ExchangeRateOfSetCurrency = item.Rate;
													ExchangeRate = item;

													Limits.ExchangeRate = double.Parse(ExchangeRateOfSetCurrency, CultureInfo.InvariantCulture);

												}
											}
										}

									}


									// An empty rate string means no entry matched, and the page is
									// popped before double.Parse could throw on it. For ZAR to USD
									// the string starts out filled, so this branch fires there
									// only when ExchangeRateZAR.Rate is null or empty.
									if (string.IsNullOrEmpty(ExchangeRateOfSetCurrency))
									{
										await Navigation.PopAsync();
										return;
									}

									Limits.CompulsoryFeeUSD = Convert.ToDouble(0);
									Limits.CompulsoryFeeZAR = Convert.ToDouble(0);

									// Payer values are parsed with the invariant culture, so they
									// need a dot as the decimal separator on any device locale. A
									// malformed or null value throws. Extra4, Extra5 and Extra9
									// feed the USD minimum, maximum and minimum fee.
									Limits.FeePercent = double.Parse(SpeedVal.Extra6, CultureInfo.InvariantCulture);

									Limits.LimitOnFeeApplies = false;

									Limits.MaxAmountUSD = double.Parse(SpeedVal.Extra5, CultureInfo.InvariantCulture);
									Limits.MinAmountUSD = double.Parse(SpeedVal.Extra4, CultureInfo.InvariantCulture);
									Limits.MinFeeUSD = double.Parse(SpeedVal.Extra9, CultureInfo.InvariantCulture);
									if (user.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                                    {
										// In the ZAR branch the USD limits are divided by the
										// ZAR-to-USD rate. For example, a 1000 USD maximum
										// at 0.054 gives about 18518.52.
										var ZarToUsdRate = double.Parse(RecCurCode == "USD" ? ExchangeRateOfSetCurrency : ExchangeRateZARInString, CultureInfo.InvariantCulture);
										Limits.MaxAmountZAR = Limits.MaxAmountUSD / ZarToUsdRate;
										Limits.MinAmountZAR = Limits.MinAmountUSD / ZarToUsdRate;
										Limits.MinFeeZAR = Limits.MinFeeUSD / ZarToUsdRate;
									}
								else
                                    {
										// For other users the ZAR-named limits are the USD values
										// times the user-to-receiving rate, so a 500 USD maximum
										// at 2.0 becomes 1000.
										Limits.MaxAmountZAR = Limits.MaxAmountUSD * double.Parse(ExchangeRateOfSetCurrency, CultureInfo.InvariantCulture);
										Limits.MinAmountZAR = Limits.MinAmountUSD * double.Parse(ExchangeRateOfSetCurrency, CultureInfo.InvariantCulture);
										Limits.MinFeeZAR = Limits.MinFeeUSD * double.Parse(ExchangeRateOfSetCurrency, CultureInfo.InvariantCulture);
									}
									

									// Maximum fees and the second-tier limits are set to zero for
									// this transaction type.
									Limits.MaxFeeUSD = 0;
									Limits.MaxFeeZAR = 0;

									Limits.MaxSecondFeeUSD = Convert.ToDouble(0);
									Limits.MaxSecondWithFeeZAR = Convert.ToDouble(0);
									Limits.MinSecondWithFeeUSD = Convert.ToDouble(0);
									Limits.MinSecondWithFeeZAR = Convert.ToDouble(0);
									Limits.TransactionType = TransactionTypes.MoneyTransferCrossBorder;


									// The currency name is filled with the same code as the
									// currency code.
									oTransactionSummary.PaymentSpeed = SpeedVal.Description;
									oTransactionSummary.Country = val.Title;
									oTransactionSummary.CountryCode = val.Extra1;
									oTransactionSummary.CountryID = val.Extra2;
									oTransactionSummary.CountryPhoneCode = val.Description;
									oTransactionSummary.ReceivingCurrencyCode = SpeedVal.Extra3;
									oTransactionSummary.ReceivingCurrencyName = SpeedVal.Extra3;

									// Limits and the summary are filled before SetCurrencies and
									// PageCalculate run. The button shows the country until a
									// beneficiary is chosen.
									SetCurrencies();
									PageCalculate();
									btnOption.Text = AppResources.ToUserin + CountryName;
									CurrentPayer = SpeedVal;

									// The popup gets the payer and the summary. Its handler puts
									// the recipient's first name from
									// Settings.Default.sendMoneyData into the button text.
									SendMoneyBenPopup sendMoneyBeneficiary = new SendMoneyBenPopup(SpeedVal, oTransactionSummary);
									sendMoneyBeneficiary.Disappearing += async (sender6, e6) =>
									{
										//do something after the popup is closed
										if (sendMoneyBeneficiary.BindingContext != null)
										{
											btnOption.Text = AppResources.SendTo + Settings.Default.sendMoneyData.beneficiary.firstname + AppResources.InLocation + CountryName;
											// The popup was handed oTransactionSummary, so these
											// lines set its country and currency fields back to
											// the chosen values, whatever the popup left there.
											oTransactionSummary.Country = val.Title;
											oTransactionSummary.CountryCode = val.Extra1;
											oTransactionSummary.CountryID = val.Extra2;
											oTransactionSummary.CountryPhoneCode = val.Description;
											oTransactionSummary.ReceivingCurrencyCode = SpeedVal.Extra3;
											oTransactionSummary.ReceivingCurrencyName = SpeedVal.Extra3;
										}
										else
										{
											// As in the earlier steps, a null result pops the
											// whole page.
											await Navigation.PopAsync();
										}
									};

								}
								else
								{
									await Navigation.PopAsync();
								}
							};

							await Navigation.PushPopupAsync(sendMoneyPayers);
						}
						else
						{
							await Navigation.PopAsync();
						}
					};
					await Navigation.PushPopupAsync(sendMoneySerPopup);
				}
				else
				{
					await Navigation.PopAsync();
				}
			};
			// The country list is limited to countries with money transfer enabled. The rest of
			// the flow runs from the handlers above as each popup closes.
			await Navigation.PushPopupAsync(checkBoxListView);
		}

	}
}
