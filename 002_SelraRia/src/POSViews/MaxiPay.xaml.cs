using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
    /// <summary>
    /// A POS sale paid from a SelraRia wallet: the merchant enters the payer's phone number, the
    /// payer gets a "SelraRiaGateway" payment request to approve in their own app, and this popup
    /// waits for the answer. BindingContext is "Success" once the payer has paid and the popup
    /// closes; "Cancel" while unpaid or after Cancel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaxiPay : PopupPage
    {
        PageLoader oPageLoader = new PageLoader();

        /// <summary>The amount in cents, as SalesPage passes it through cleanNumber.</summary>
        int iAmount;

        /// <summary>The payment request being waited on (its NotificationID).</summary>
        string strRequestID = "";

        bool isWaiting;

        bool isChecking;

        public MaxiPay(int Amount)
        {
            InitializeComponent();
            iAmount = Amount;
            lblAmount.Text = (Amount / 100D).ToString("N2");
            BindingContext = "Cancel";
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            isWaiting = false;
        }

        static HttpClient NewClient()
        {
            HttpClient client = new HttpClient();
            client.MaxResponseContentBufferSize = 256000;
            client.BaseAddress = new Uri(Settings.Default.ApiUrl + "AppTransactions/");
            return client;
        }

        /// <summary>
        /// Sends the payment request to the payer's number, then checks its state every few
        /// seconds while the popup is open.
        /// </summary>
        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                string strPhoneNumber = (txtPhoneNumber.Text ?? "").Trim();
                if (strPhoneNumber.Count(char.IsDigit) < 6)
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.InvalidPhone));
                    return;
                }

                await Navigation.PushPopupAsync(oPageLoader);

                var strRequestData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "AmountToSend", iAmount },
                    { "RecipientNumber", strPhoneNumber },
                    { "PaymentReference", "SelraRia POS" },
                    { "PaymentRequestType", "SelraRiaGateway" }
                });

                HttpResponseMessage response = await NewClient().PostAsync("RequestPayment", Settings.Default.Envelope(strRequestData));
                await Navigation.RemovePopupPageAsync(oPageLoader);
                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    if (JsonDe.ResponseStatus == "success")
                    {
                        strRequestID = JsonDe.ResponseData;
                        txtPhoneNumber.IsEnabled = false;
                        btnContinue.IsVisible = false;
                        lblStatus.Text = "Waiting for the payer to approve the payment...";

                        isWaiting = true;
                        Device.StartTimer(TimeSpan.FromSeconds(3), () =>
                        {
                            if (isWaiting)
                            {
                                checkStatus();
                            }
                            return isWaiting;
                        });
                    }
                    else
                    {
                        string ErrorMessage = JsonDe.ResponseError;
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    }
                }
                else
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Wewereunabletoprocesthisrequest));
                }
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError2(ex.Message);
            }
        }

        /// <summary>
        /// One look at the request: "Completed" closes with "Success"; "Failed" (declined) lets the
        /// merchant try another number; anything else keeps waiting.
        /// </summary>
        async void checkStatus()
        {
            if (isChecking)
            {
                return;
            }
            isChecking = true;
            try
            {
                HttpResponseMessage response = await NewClient().PostAsync("CheckPaymentRequestStatus", Settings.Default.Envelope(strRequestID));
                if (!isWaiting || !response.IsSuccessStatusCode)
                {
                    return;
                }

                dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                string strStatus = JsonDe.ResponseDesc;

                if (strStatus == "Completed")
                {
                    isWaiting = false;
                    // Set before closing, so SalesPage's Disappearing handler finds it.
                    BindingContext = "Success";
                    if (PopupNavigation.Instance.PopupStack.Contains(this))
                    {
                        await PopupNavigation.Instance.RemovePageAsync(this);
                    }
                }
                else if (strStatus == "Failed")
                {
                    isWaiting = false;
                    txtPhoneNumber.IsEnabled = true;
                    btnContinue.IsVisible = true;
                    lblStatus.Text = "";
                    await PopupNavigation.Instance.PushAsync(new ErrorMessagePopup("The payer declined the payment."));
                }
            }
            catch (Exception)
            {
                // A failed look is repeated on the next tick.
            }
            finally
            {
                isChecking = false;
            }
        }

        async void CancelHandle_Clicked(object sender, EventArgs e)
        {
            isWaiting = false;
            BindingContext = "Cancel";
            if (PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }
    }
}
