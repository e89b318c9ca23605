/*
 * Checks the form, copies the name, phone and e-mail into the caller's TransactionSummary, then
 * posts the application wrapped by Settings.Default.Envelope while a PageLoader popup covers the
 * page. The reply's ResponseStatus chooses between a success popup, which pops the page when it
 * closes, and an error popup showing ResponseError. A non-success HTTP status shows a generic
 * message instead. Any exception in the handler, network failures included, goes to
 * Settings.Default.ShowError.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    /// <summary>
    /// A SelraRia card application taken at the POS (menu "NewCard"): the applicant's name, ID
    /// number, phone, e-mail and address, posted to User/CardApplication. BindingContext is
    /// "Completed" after the application is accepted, else null.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaCardApplication : ContentPage
    {
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// The constructor replaces this default with the caller's summary, so the fields written
        /// on Continue are seen by whoever passed it in.
        /// </summary>
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        public SelraRiaCardApplication(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            mTransactionSummary = oTransactionSummary;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing it on every appearance keeps a page that is shown again from still reading
            // as accepted.
            BindingContext = null;
        }

        static string EntryText(Entry oEntry)
        {
            // Null text becomes "" and surrounding spaces are trimmed, so an entry holding only
            // spaces counts as empty in the required-field check.
            return (oEntry.Text ?? "").Trim();
        }

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Names, ID number and phone are required; e-mail and address may stay empty.
                if (EntryText(txtFirstName) == "" || EntryText(txtLastName) == "" || EntryText(txtIDNumber) == "" || EntryText(txtPhoneNumber) == "")
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.MissingInformationAlert));
                    return;
                }

                // Joins the trimmed names with one space, so "Ann" and "Lee" give "Ann Lee".
                mTransactionSummary.BeneficiaryName = EntryText(txtFirstName) + " " + EntryText(txtLastName);
                mTransactionSummary.PhoneNumber = EntryText(txtPhoneNumber);
                mTransactionSummary.RecipientEmail = EntryText(txtEmail);

                await Navigation.PushPopupAsync(oPageLoader);

                // A new client is made on each tap, and the trailing slash in BaseAddress keeps
                // "User" in the path when the relative "CardApplication" is added to it.
                HttpClient client = new HttpClient();
                // A response larger than 256000 bytes makes the buffered read throw, which lands
                // in the catch below.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(Settings.Default.ApiUrl + "User/");

                // The keys are the field names the API reads. A null CountryID is sent as ""
                // rather than JSON null; the other values are trimmed entry texts and are never
                // null.
                var strRequestData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "FirstName", EntryText(txtFirstName) },
                    { "LastName", EntryText(txtLastName) },
                    { "IDNumber", EntryText(txtIDNumber) },
                    { "PhoneNumber", mTransactionSummary.PhoneNumber },
                    { "Email", mTransactionSummary.RecipientEmail },
                    { "AddressOne", EntryText(txtAddress) },
                    { "City", EntryText(txtCity) },
                    { "PostalCode", EntryText(txtPostalCode) },
                    { "CountryID", mTransactionSummary.CountryID ?? "" }
                });

                var content = Settings.Default.Envelope(strRequestData);

                HttpResponseMessage response = await client.PostAsync("CardApplication", content);
                // The loader is taken down before the status is checked, so neither branch below
                // has to remove it.
                await Navigation.RemovePopupPageAsync(oPageLoader);
                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    if (JsonDe.ResponseStatus == "success")
                    {
                        // Set before the popup is shown, so the page's bindings see the accepted
                        // state while the message is on screen.
                        BindingContext = "Completed";

                        var oPopup = new SuccessMessagePopup("Your card application has been received!");
                        // The page closes once the message is read.
                        oPopup.Disappearing += async (sender2, e2) =>
                        {
                            try
                            {
                                // Any failure to pop is swallowed, so closing the popup never
                                // raises out of this handler.
                                await Navigation.PopAsync();
                            }
                            catch (Exception)
                            {

                            }
                        };
                        await Navigation.PushPopupAsync(oPopup);
                    }
                    else
                    {
                        BindingContext = null;
                        string ErrorMessage = JsonDe.ResponseError;
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    }
                }
                else
                {
                    BindingContext = null;
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Wewereunabletoprocesthisrequest));
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message text is shown.
                Settings.Default.ShowError(ex.Message);
            }
        }

        async void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // Cancel leaves the page in the not-completed state before it goes back.
            BindingContext = null;
            await Navigation.PopAsync();
        }
    }
}
