using System;
using System.Linq;
using SelraRia.DataModel;
using SelraRia.Resx;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.TopupViews
{
    /// <summary>
    /// Card entry page for a new card; pushed as a page. Continue writes the card into the
    /// TransactionSummary and leaves "Success" in BindingContext; Cancel or back leaves null.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardPopup : ContentPage
    {
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        /// <summary>
        /// True when the card is only being identified (M-Secure's card check), so no CVV is asked;
        /// false for a card that pays (top-up), which needs its CVV.
        /// </summary>
        bool isCardCheck;

        public CreditCardPopup(TransactionSummary oTransactionSummary, bool isCardCheck)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            mTransactionSummary = oTransactionSummary;
            this.isCardCheck = isCardCheck;
            txtCVV.IsVisible = !isCardCheck;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            BindingContext = null;
        }

        static string Digits(string strText)
        {
            return new string((strText ?? "").Where(char.IsDigit).ToArray());
        }

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                string strNumber = Digits(txtCardNumber.Text);
                string strMonth = Digits(txtExpiryMonth.Text);
                string strYear = Digits(txtExpiryYear.Text);
                string strCVV = Digits(txtCVV.Text);

                int iMonth;
                bool isValid = strNumber.Length >= 12 && strNumber.Length <= 19
                    && int.TryParse(strMonth, out iMonth) && iMonth >= 1 && iMonth <= 12
                    && (strYear.Length == 2 || strYear.Length == 4)
                    && (isCardCheck || strCVV.Length == 3 || strCVV.Length == 4);

                if (!isValid)
                {
                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.EnterYourCreditCardDetails));
                    return;
                }

                // The same fields a saved or scanned card fills: month as two digits, year in four.
                mTransactionSummary.CardNumber = strNumber;
                mTransactionSummary.ExpiryMonth = int.Parse(strMonth).ToString("00");
                mTransactionSummary.ExpiryYear = strYear.Length == 2 ? "20" + strYear : strYear;
                mTransactionSummary.Cvv = isCardCheck ? "" : strCVV;
                mTransactionSummary.CardType = Converters.CardBrands.FromNumber(strNumber).ToString();
                mTransactionSummary.BankAccountName = (txtCardHolder.Text ?? "").Trim();
                mTransactionSummary.RedactedCardNumber = "**** **** **** " + strNumber.Substring(strNumber.Length - 4);
                mTransactionSummary.TypeDetails = mTransactionSummary.RedactedCardNumber;
                mTransactionSummary.PType = "CC";

                // Set before the page is popped, so the caller's Disappearing handler reads it.
                BindingContext = "Success";
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        async void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = null;
            await Navigation.PopAsync();
        }
    }
}
