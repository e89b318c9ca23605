/*
 * Lets the user pick a phone contact or type a number, asks the server whether that number belongs
 * to a registered user, and on success copies that user's details into the TransactionSummary
 * given to the constructor before closing. BindingContext carries the outcome: the string
 * "Continue" after a successful lookup, null on appear, cancel or failure. A loader popup covers
 * the network call and is removed on every path.
 */
using SelraRia.DataModel;
using SelraRia.Resx;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaNewFriendPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// A single loader instance, pushed before the POST and removed afterwards, so the catch
        /// block can look for this same object on the popup stack.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();

        public SelraRiaNewFriendPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            // The lookup handler writes its results into this object.
            mTransactionSummary = oTransactionSummary;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clears any outcome left from an earlier showing.
            BindingContext = null;
        }

        async void AddContactHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Returns null when the user closes the picker without choosing, which ends the
                // handler with the fields unchanged.
                var contact = await Contacts.PickContactAsync();
                
                if(contact == null)
                {
                    return;
                }

                string name = contact.DisplayName;
                var phones = contact.Phones;

                txtAccountName.Text = name;
                // Uses only the first phone number with spaces removed; gives an empty string when
                // the contact has no numbers.
                string strphonenumber = phones?.FirstOrDefault()?.PhoneNumber?.Replace(" ", "").Trim() ?? "";
                    
                if (strphonenumber.Length > 0)
                {
                    // Keeps the last nine characters behind a leading zero, e.g. "+27821234567"
                    // gives "0821234567". Numbers shorter than nine characters make Substring
                    // throw, and the empty catch leaves only the name filled in.
                    txtTelephoneNumber.Text = "0" + strphonenumber.Substring(strphonenumber.Length - 9);
                }
                else
                {
                    txtTelephoneNumber.Text = strphonenumber;
                }

            }
            catch (Exception ex)
            {

            }
        }

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Strips leading zeros and prefixes the country code, e.g. code "27" and
                // "0821234567" give "27821234567".
                string strTelephoneNo = mTransactionSummary.CountryPhoneCode + txtTelephoneNumber.Text.TrimStart('0');

                await Navigation.PushPopupAsync(oPageLoader);

                // The trailing slash lets the relative "CheckNumberExists" resolve under User/
                // rather than replacing it.
                string Url = SelraRia.Helpers.Settings.Default.ApiUrl + "User/";
                System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(Url);

                var RequestData = strTelephoneNo;

                // The number travels as RequestData; DeviceKey is also sent as DeviceToken and
                // UserToken as SessionToken.
                var content = new System.Net.Http.FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", RequestData),
                    new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken)
                    });

                var response = await client.PostAsync("CheckNumberExists", content);

                // Removed before the status check so that success, error and failure paths all
                // start without the loader.
                await Navigation.RemovePopupPageAsync(oPageLoader);

                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // ResponseData holds a JSON string, so it is deserialized a second time below.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        dynamic JsonDeResult = JsonConvert.DeserializeObject((string)JsonDe.ResponseData);
                        mTransactionSummary.BankAccountName = JsonDeResult.DisplayName;
                        mTransactionSummary.RecipientID = JsonDeResult.Id;
                        mTransactionSummary.RecipientEmail = JsonDeResult.Email;
                        mTransactionSummary.TypeDetails = JsonDeResult.DisplayName + " : " + JsonDeResult.PhoneNumber;
                        mTransactionSummary.BeneficiaryNumber = JsonDeResult.PhoneNumber;
                        mTransactionSummary.BeneficiaryName = JsonDeResult.DisplayName;
                        // Sets the success marker before the popup closes.
                        BindingContext = "Continue";

                        // The loader is already gone, so this pops this popup.
                        await Navigation.PopPopupAsync(true);
                    }
                    else
                    { 
                        BindingContext = null;

                        string ErrorMessage = JsonDe.ResponseError;
                        // Shows the server's ResponseError text in an error popup pushed on the
                        // main thread.
                        Device.BeginInvokeOnMainThread(async () => 

                            {
                                await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                            }
                        );
                    }
                }
                else
                {
                    BindingContext = null;

                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        }
                    );
                }
            }
            catch (Exception ex)
            {
                // The exception may come after the loader was already removed, for example while
                // reading the JSON, so it is removed only if still on the stack.
                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Contains(oPageLoader))
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        async void goCheckUserDetails(string strTelephoneNo)
        { 
        }

        void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = null;
            // Not awaited; the close starts and the handler returns straight away.
            Navigation.PopPopupAsync(true);
        }
    }
}
