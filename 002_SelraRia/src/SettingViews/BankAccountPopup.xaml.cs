/*
 * A popup page that collects bank account details into the TransactionSummary handed in by the
 * caller. The constructor chooses between two modes: a network bank, where only the holder name
 * and account number are asked for, and an unlisted bank, where the bank name and branch code are
 * typed as well. Continue checks the visible fields in order, writes them into the summary and
 * closes the page. BindingContext doubles as the outcome marker: "Continue" after a valid submit,
 * null after cancel and on every appearance.
 */
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SettingViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankAccountPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Replaced in the constructor by the caller's summary, which the rest of the page fills
        /// in.
        /// </summary>
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();
        /// <summary>
        /// Set once in the constructor; chooses which fields are shown, focused and required.
        /// </summary>
        bool networkBank = true;

        public BankAccountPopup(DataModel.TransactionSummary oTransactionSummary, bool NetworkBank)
        {
            InitializeComponent();
            try
            {

                // From here on, every write goes to the caller's summary, not to the initializer's
                // object.
                mTransactionSummary = oTransactionSummary;
                mTransactionSummary.isNetworkBank = NetworkBank;
                networkBank = NetworkBank;
                // Starts false; only the bank-name match below or a picker choice sets it to true.
                mTransactionSummary.isBankIntegrated = false;

                // The bank code field is hidden and its column collapsed to zero width by default;
                // only the name match below shows it at width 90.
                txtBankCode.IsVisible = false;
                stBankCode.WidthRequest = 0;

                // A new account of a bank not listed comes with no BankName yet; the user types it here.
                if ((oTransactionSummary.BankName ?? "").ToLower().Contains("procredit"))
                {
                    txtAccountNumber.Placeholder = SelraRia.Resx.AppResources.txtAccountNumberPlaceholder;
                    txtAccountNumber.Keyboard = Xamarin.Forms.Keyboard.Numeric;

                    txtBankCode.IsVisible = true;
                    mTransactionSummary.isBankIntegrated = true;
                    stBankCode.WidthRequest = 90;
                    txtAccountNumber.Margin = new Thickness(0, 10, 0, 10);
                }
                else
                {
                    txtAccountNumber.Placeholder = SelraRia.Resx.AppResources.txtAccountNumberPlaceholder;
                    txtAccountNumber.Keyboard = Xamarin.Forms.Keyboard.Numeric;

                    txtAccountNumber.Margin = new Thickness(5, 10, 0, 10);
                }

                txtAccountNumber.Placeholder = SelraRia.Resx.AppResources.txtAccountNumberPlaceholder;
                txtAccountNumber.Keyboard = Xamarin.Forms.Keyboard.Numeric;

                // An unlisted bank has no BankID of its own, so a new GUID string is generated for
                // it.
                if (networkBank)
                {
                    txtBankName.IsVisible = false;
                    txtAccountSwift.IsVisible = false;
                    txtAccountName.Focus();
                }
                else
                {
                    mTransactionSummary.BankID = Guid.NewGuid().ToString();
                    txtBankName.IsVisible = true;
                    txtAccountSwift.IsVisible = true;
                    txtBankName.Focus();
                }

            }
            catch (Exception ex) { Helpers.Settings.Default.ShowError(ex.Message); }
        }

        /// <summary>
        /// Runs when the picker's selection changes and overrides whatever isBankIntegrated the
        /// constructor set. A null SelectedItem throws here, and the catch turns that into an error
        /// message.
        /// </summary>
        private void Handle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtAccountNumber.Focus();
                // The first label keeps numeric account entry. Any other item switches the same
                // text box to a phone number with a telephone keyboard and marks the bank as
                // integrated.
                if (((sender as Xamarin.Forms.Picker).SelectedItem).ToString() == "Bank Account No. (24H)")
                {
                    mTransactionSummary.isBankIntegrated = false;
                    txtAccountNumber.Placeholder = SelraRia.Resx.AppResources.txtAccountNumberPlaceholder;
                    txtAccountNumber.Keyboard = Xamarin.Forms.Keyboard.Numeric;
                }
                else
                {
                    mTransactionSummary.isBankIntegrated = true;
                    txtAccountNumber.Placeholder = SelraRia.Resx.AppResources.PhoneNumber + " Ex. +27821234567";
                    txtAccountNumber.Keyboard = Xamarin.Forms.Keyboard.Telephone;
                }
            }
            catch (Exception ex) { Helpers.Settings.Default.ShowError(ex.Message); }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clears any earlier outcome so a fresh showing never reports "Continue" until the
            // user submits again.
            BindingContext = null;
            if (networkBank)
                txtAccountName.Focus();
            else
                txtBankName.Focus();
        }

        /// <summary>
        /// Each failed check shows an error popup on the main thread, focuses the offending field
        /// and returns before anything is written. In unlisted mode the order is bank name, branch
        /// code, holder name, then account number.
        /// </summary>
        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (networkBank)
                {
                    if (String.IsNullOrWhiteSpace(txtAccountName.Text))
                    {
                        string ErrorMessage = Resx.AppResources.AnAccountHolderNumberIsRequired;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });
                        txtAccountName.Focus();
                        return;
                    }
                    if (String.IsNullOrWhiteSpace(txtAccountNumber.Text))
                    {
                        string ErrorMessage = Resx.AppResources.AnAccountNumberIsRequired;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });
                        txtAccountNumber.Focus();
                        return;
                    }
                }
                else
                {
                    if (String.IsNullOrWhiteSpace(txtBankName.Text))
                    {
                        string ErrorMessage = Resx.AppResources.ABankNameIsRequired;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });
                        txtBankName.Focus();
                        return;
                    }
                    if (String.IsNullOrWhiteSpace(txtAccountSwift.Text))
                    {
                        string ErrorMessage = Resx.AppResources.ABranchCodIsRequired;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });
                        txtAccountSwift.Focus();
                        return;
                    }
                    if (String.IsNullOrWhiteSpace(txtAccountName.Text))
                    {
                        string ErrorMessage = Resx.AppResources.AnAccountHolderNumberIsRequired;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });
                        txtAccountName.Focus();
                        return;
                    }
                    if (String.IsNullOrWhiteSpace(txtAccountNumber.Text))
                    {
                        string ErrorMessage = Resx.AppResources.AnAccountNumberIsRequired;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });
                        txtAccountNumber.Focus();
                        return;
                    }
                    // Only unlisted banks get a composed name: for example, name "Alpha" and code
                    // "123" give "Alpha (123)". Network banks keep the BankName the caller
                    // supplied.
                    mTransactionSummary.BankName = txtBankName.Text + " (" + txtAccountSwift.Text + ")";
                    mTransactionSummary.BankBankBranchCode = txtAccountSwift.Text;
                }
                mTransactionSummary.BankAccountName = txtAccountName.Text;
                mTransactionSummary.BankAccountNumber = txtAccountNumber.Text;
                // With the example above and account number "987654", TypeDetails becomes "Alpha
                // (123) : 987654".
                mTransactionSummary.TypeDetails = mTransactionSummary.BankName + " : " + mTransactionSummary.BankAccountNumber;


                // Set before the pop is started, so the outcome is already in place when the page
                // closes. The pop itself is not awaited.
                BindingContext = "Continue";
                Navigation.PopPopupAsync();
            }
            catch (Exception ex) { Helpers.Settings.Default.ShowError(ex.Message); }
        }

        /// <summary>
        /// Clears the outcome marker and closes the page. Any fields already written by an earlier
        /// valid Continue stay in the summary.
        /// </summary>
        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
