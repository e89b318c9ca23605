/*
 * Collects a phone number for a product held in a TransactionSummary, posts a purchase to the API
 * and, on success, prints a receipt and advances a per-day invoice counter. The constructor
 * restores that counter from secure storage, restarting at 1 when no ID is stored or the stored
 * date is not today. ContinueHandle_Clicked shows a loader, posts a form and reads a dynamic JSON
 * reply. On success it calls printreceipt, which calls completeSale, and then shows a success
 * popup. BindingContext is "Completed" only after that popup closes; cancel and failures leave it
 * null.
 */
using SelraRia.Views;
using ImageCircle.Forms.Plugin.Abstractions;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.DataModel;
using Rg.Plugins.Popup.Extensions;
using Plugin.Iconize;
using SelraRia.Resx;
using Device = Xamarin.Forms.Device;
using System.Data;
using Plugin.SecureStorage;
using SelraRia.Helpers;
using SelraRia.Effects;
using Xamarin.Essentials;

namespace SelraRia.ProductViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkProductBuyPopup : PopupPage
    {
        /// <summary>
        /// One loader instance is pushed before the request and removed after it, or in the catch
        /// if the request throws.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        /// <summary>
        /// Supplies ProductID, CountryPhoneCode, NetworkName and ProductLogo to the handlers below.
        /// </summary>
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        public NetworkProductBuyPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;

            // The ID is stored as a string under "InvoiceID". The date is stored and compared as a
            // culture-dependent short date string.
            var tmpInvoiceID = CrossSecureStorage.Current.GetValue("InvoiceID", null);
            if (String.IsNullOrEmpty(tmpInvoiceID))
            {
                // InvoiceNumber is the day's yyyyMMdd stamp, a hyphen and the ID, for example
                // stamp-1. Only the date is written back here; the ID is written in completeSale.
                Settings.Default.InvoiceID = 1;
                Settings.Default.InvoiceNumber = DateTime.Now.ToString("yyyyMMdd") + "-" + Settings.Default.InvoiceID.ToString();
                Settings.Default.InvoiceDate = DateTime.Now;
                Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
            }
            else
            {
                var storedInvoiceDate = Plugin.SecureStorage.CrossSecureStorage.Current.GetValue("InvoiceDate", null);

                // A stored date that differs from today means a new day, so numbering restarts at
                // 1.
                if (storedInvoiceDate != DateTime.Now.ToShortDateString())
                {
                    Settings.Default.InvoiceID = 1;
                    Settings.Default.InvoiceNumber = DateTime.Now.ToString("yyyyMMdd") + "-" + Settings.Default.InvoiceID.ToString();
                    Settings.Default.InvoiceDate = DateTime.Now;
                    Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
                }
                else
                {
                    // The stored value is the next ID to use, because completeSale saves the
                    // already incremented number. Int32.Parse throws on a non-numeric value, and
                    // that exception leaves the constructor.
                    Settings.Default.InvoiceID = Int32.Parse(tmpInvoiceID);
                    Settings.Default.InvoiceNumber = DateTime.Now.ToString("yyyyMMdd") + "-" + Settings.Default.InvoiceID.ToString();
                    Settings.Default.InvoiceDate = DateTime.Now;
                    Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());

                }
            }
        }

        private async void AddContactHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // PickContactAsync returns null when the user cancels the picker.
                var contact = await Contacts.PickContactAsync();

                if (contact == null)
                    return;

                var id = contact.Id;
                var namePrefix = contact.NamePrefix;
                var givenName = contact.GivenName;
                var middlename = contact.MiddleName;
                var familyName = contact.FamilyName;
                var nameSuffix = contact.NameSuffix;
                var displayName = contact.DisplayName;
                var contactPhone = contact.Phones;
                var contactEmails = contact.Emails;
                // Spaces are removed from the contact's first number. If the contact has no
                // phones, FirstOrDefault yields null and the exception is swallowed below, leaving
                // the field unchanged.
                var strTelephoneNumber = contactPhone.FirstOrDefault().PhoneNumber.Replace(" ", "").Trim();

                // Keeps the last nine characters and prefixes a 0. For example "+99 12 345 6789"
                // becomes "+99123456789", then "123456789", then "0123456789". A number shorter
                // than nine characters makes Substring throw, and the catch ignores it.
                if (strTelephoneNumber.Length > 0)
                    txtTelephoneNumber.Text = "0" + strTelephoneNumber.Substring(strTelephoneNumber.Length - 9);
                else
                    txtTelephoneNumber.Text = strTelephoneNumber;
            }
            catch (Exception ex)
            {

            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clears any earlier "Completed" marker each time the popup appears.
            BindingContext = null;

            OperatorLogo.Source = mTransactionSummary.ProductLogo;

            txtTelephoneNumber.Focus();

            // The extra number field is shown only when NetworkName contains "Karga", a
            // case-sensitive match.
            if (mTransactionSummary.NetworkName.Contains("Karga"))
            {
                txtOtherNumber.IsVisible = true;
            }
            else
            {
                txtOtherNumber.IsVisible = false;
            }
        }

        /// <summary>
        /// Builds a text receipt and sends it to the Bluetooth service twice: once as one string,
        /// once as a list of lines. It then advances the invoice counter. Each section has its own
        /// try, so a failing section is dropped and the rest still prints.
        /// </summary>
        void printreceipt(string KargaCode)
        {

            try
            {
                var strTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                var strInvoiceReference = Settings.Default.InvoiceNumber;

                StringBuilder strPrintString = null;

                try
                {
                    strPrintString = new StringBuilder("\n");

                    strPrintString.AppendLine(strTime);
                    strPrintString.AppendLine("Ref: " + strInvoiceReference);
                    strPrintString.AppendLine("Type: SelraRia App");
                    // If the user profile chain throws, this line and the separator after it are
                    // lost, but printing continues.
                    strPrintString.AppendLine("Cashier:" + Settings.Default.UserProfile.UserDetails.DisplayName);
                    strPrintString.AppendLine("=============Items=============");
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // The code from the API is written on one line, separated by two tabs.
                    strPrintString.AppendLine("Karga Code" + "\t\t" + KargaCode);
                }
                catch (Exception ex)
                {
                }

              
                try
                {
                    strPrintString.AppendLine("\n\n\n\n\n");
                }
                catch (Exception ex)
                {

                }
                
                DependencyService.Get<Effects.IBluetooth>().Imprimir(strPrintString.ToString());

                // Environment.NewLine is listed before "\n" so a "\r\n" pair splits once.
                // StringSplitOptions.None keeps empty entries, including the one from the leading
                // "\n" and the trailing blank lines.
                var delimiters = new[] { Environment.NewLine, "\n" };
                var lstLines = new List<string>();

                foreach (var line in strPrintString.ToString().Split(delimiters, StringSplitOptions.None))
                {
                    lstLines.Add(line);
                }

                DependencyService.Get<Effects.IBluetooth>().PrintÕnPOS(lstLines);


                // The counter advances only if both print calls return without throwing. Otherwise
                // ShowError runs and the invoice number is reused.
                completeSale();

            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }

        }

        void completeSale()
        {

            // Compares the stored date with today in the same short date format the constructor
            // uses.
            if (CrossSecureStorage.Current.GetValue("InvoiceDate", null) != DateTime.Now.ToShortDateString())
            {
                //Date changed
                Settings.Default.InvoiceID = 1;

                // After the day changes, the ID is set to 1 and saved, so the next popup starts
                // from 1.
                Settings.Default.InvoiceNumber = DateTime.Now.ToString("yyyyMMdd") + "-" + Settings.Default.InvoiceID.ToString();
                Settings.Default.InvoiceDate = DateTime.Now;
                Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
                Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceID", Settings.Default.InvoiceID.ToString());
            }
            else
            {
                // On the same day, an ID of 3 becomes 4, InvoiceNumber becomes stamp-4, and "4" is
                // stored for the next constructor to read.
                Settings.Default.InvoiceID = Settings.Default.InvoiceID + 1;

                Settings.Default.InvoiceNumber = DateTime.Now.ToString("yyyyMMdd") + "-" + Settings.Default.InvoiceID.ToString();
                Settings.Default.InvoiceDate = DateTime.Now;
                Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
                Plugin.SecureStorage.CrossSecureStorage.Current.SetValue("InvoiceID", Settings.Default.InvoiceID.ToString());
                    
            }

        }

        private async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Leading zeros are stripped and the country code is prepended. With code "99",
                // "0123456789" becomes "99123456789". A null Text throws before the loader is
                // pushed, which ends in the catch.
                string strTelephoneNo = mTransactionSummary.CountryPhoneCode + txtTelephoneNumber.Text.TrimStart(new char[] { '0' });
                string strOtherNo = txtOtherNumber.Text;

                // The loader is pushed after the numbers are read, so an input error never leaves
                // it showing.
                await Navigation.PushPopupAsync(oPageLoader, true);
             
                var Url = Settings.Default.ApiUrl + "AppTransactions/";

                HttpClient httpClient = new HttpClient();
                // A response larger than 256000 bytes makes the read fail, which ends in the
                // catch.
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(Url);

                // The product and numbers are serialized into one JSON string, which travels as
                // the RequestData form field.
                var stringRequestData = JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    { "ProductID", mTransactionSummary.ProductID },
                    { "PhoneNumber", strTelephoneNo },
                    { "OtherNumber", strOtherNo },

                });

                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform ),
                        new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion ),
                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion ),
                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild ),
                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey ),
                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey ),
                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage ),
                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID ),
                        new KeyValuePair<string, string>("RequestData", stringRequestData ),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken ),
                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                    });

                HttpResponseMessage response = await httpClient.PostAsync("BuyAirtime", formContent);
                // The loader is removed as soon as a response arrives, whatever its status.
                await Navigation.RemovePopupPageAsync(oPageLoader, true);

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();

                    dynamic JsonDe = JsonConvert.DeserializeObject(result);

                    // Only an exact "success" in ResponseStatus counts. Any other value goes to
                    // the error branch, which shows ResponseError.
                    if (JsonDe.ResponseStatus == "success")
                    { 
                        string ResponseData = JsonDe.ResponseData;
                        string ResponseDesc = JsonDe.ResponseDesc;
                        // The receipt is printed before the success popup. A print failure is
                        // shown through ShowError, but the success popup is still pushed.
                        printreceipt(ResponseData);
                        SuccessMessagePopup oSuccessMessagePopup = new SuccessMessagePopup(ResponseDesc);
                        
                        // Closing the success message also pops this popup. BindingContext is first
                        // set to "Completed" so code holding this page can tell the purchase went
                        // through.
                        oSuccessMessagePopup.Disappearing += async (sender2, e2) =>
                        {
                            try
                            {
                                BindingContext = "Completed";
                                await Navigation.PopPopupAsync(true);
                            }
                            catch (Exception ex)
                            {
                            }
                        };

                        await Navigation.PushPopupAsync(oSuccessMessagePopup, true);

                    }
                    else
                    {
                        // BindingContext stays null so code holding this page does not treat the
                        // purchase as completed.
                        BindingContext = null;
                        
                        string ErrorMessage = JsonDe.ResponseError;

                        Device.BeginInvokeOnMainThread(async () => {
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });
                    }
                }
                else
                {
                    BindingContext = null;

                    // A non-success HTTP status shows a generic localized message instead of any
                    // server text.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () => {
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                    });
                }
            }
            catch (Exception ex)
            {
                // Removing the loader is wrapped on its own, because it may already be gone. A
                // failure there then cannot hide the original error message.
                try { await Navigation.RemovePopupPageAsync(oPageLoader, true); } catch (Exception) { }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
    

        async void goCheckUserDetails(string strTelephoneNo)
        {
        }

        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // Cancelling leaves BindingContext null, marking the purchase as not completed. The
            // pop is not awaited.
            BindingContext = null;
            Navigation.PopPopupAsync(true);
        }
    }
}
