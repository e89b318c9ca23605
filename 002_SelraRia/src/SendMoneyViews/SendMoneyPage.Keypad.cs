/*
 * Drives the send-money page's amount keypad and the chain of popups that carries out a
 * cross-border transfer. Keypad buttons build a string of cents that is parsed into dblAmount and
 * shown in whichever of two amount labels is active, and PageCalculate runs after each change.
 * SwitchOne and SwitchTwo choose the active label and reset the entry. ContinueHandle_Clicked goes
 * ahead only for a positive amount, asking for a beneficiary first if none is chosen, and
 * processPayment then shows an account choice popup followed by a summary popup. Each popup's
 * result is read from its BindingContext in its Disappearing handler, which opens the next step,
 * and all steps share oTransactionSummary.
 */
using System;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage:ContentPage
    {
        /// <summary>
        /// Copies the user's currency, real currency and country from the stored profile into page
        /// fields, then starts the popup chain. The try block covers only the code up to the first
        /// popup push, because the Disappearing handlers run later, outside it.
        /// </summary>
        private async void processPayment()
        {            
            // Tags the shared quote object as a cross-border transfer before any popup is shown.
            oQuoteCalculation.TransactionType = TransactionTypes.MoneyTransferCrossBorder;
            try{
                var oProfile = Settings.Default.UserProfile;
                strCurrency = oProfile.UserCurrencyDetails.Currency;
                strRealCurrency = oProfile.UserCurrencyDetails.RealCurrency;
                strCountry = oProfile.UserCountryDetails.Country;
                


                AccountChoicePopup oAccountChoicePopup = new AccountChoicePopup(AppResources.Whichaccountareyousendingfrom);
                // Disappearing fires however the popup closes. A non-null BindingContext means an
                // account was chosen, and a null one ends the flow with nothing further shown.
                oAccountChoicePopup.Disappearing += async (sender1, e1) =>
                {
                    if (oAccountChoicePopup.BindingContext != null)
                    {
                        Settings.Default.AppShowReference= true;
                        SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                        oSummaryPopup.Disappearing += async (sender2, e2) =>
                        {
                            // The summary popup reports its outcome as a BindingContext whose text
                            // is "Continue". Only that value leads on to goSendMoney.
                            if(oSummaryPopup.BindingContext.ToString() == "Continue"){
                                goSendMoney();
                            }
                        };
                        // The transaction summary is passed to the constructor and also assigned
                        // to this field before the popup is pushed.
                        oSummaryPopup.mTransactionSummary = oTransactionSummary;
                        Settings.Default.AppShowReference = true;
                        await Navigation.PushPopupAsync(oSummaryPopup);
                    }
                };
                await Navigation.PushPopupAsync(oAccountChoicePopup);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Opens the bank list for the current transaction summary. Its Disappearing handler is
        /// empty, so nothing happens after the list closes.
        /// </summary>
        private async void MobileHandle_Clicked(SummaryPopup oSummaryPopup)
        {

            BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);
            oBankListPopup.Disappearing += async (sender2, e2) =>
            {
            };
            await Navigation.PushPopupAsync(oBankListPopup);

        }

		/// <summary>
		/// Runs a two-step bank selection: first a bank list, then bank account details. After
		/// both, it reopens the summary popup instance that the caller passed in.
		/// </summary>
		private async void BankHandle_Clicked(SummaryPopup oSummaryPopup)
        {
		        try{
                    BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);
                    oBankListPopup.Disappearing += async (sender2, e2) =>
                    {
                        if(oBankListPopup.BindingContext != null){
                            ListItems oListItems = (ListItems)oBankListPopup.BindingContext;
                            // The chosen list item's Extra1 is stored as the bank ID and its Title
                            // as the bank name. The recipient country is taken from the summary's
                            // own CountryID.
                            oTransactionSummary.BankID = oListItems.Extra1;
                            oTransactionSummary.BankName = oListItems.Title;
                            oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;

                            BankAccountPopup oBankAccountPopup = new BankAccountPopup(oTransactionSummary, true);
                            oBankAccountPopup.Disappearing += async (sender3, e3) =>
                            {
                                if (oBankAccountPopup.BindingContext != null)
                                {
                                    Settings.Default.AppShowReference = true;
                                    // Returns to the caller's summary popup with AppShowReference
                                    // set to true, only when the bank account popup closed with a
                                    // result.
                                    await Navigation.PushPopupAsync(oSummaryPopup);
                                }
                            };
                            await Navigation.PushPopupAsync(oBankAccountPopup);
                        }
                    };
                    await Navigation.PushPopupAsync(oBankListPopup);
                }catch(Exception ex){
                    Settings.Default.ShowError(ex.Message);
                }
        }

        /// <summary>
        /// Collects PayPal account details, then returns to the caller's summary popup if the
        /// account popup's BindingContext text is "Continue".
        /// </summary>
        private async void PaypalHandle_Clicked(SummaryPopup oSummaryPopup)
        {
		        try{
                    PayPalAccountPopup oPayPalAccountPopup = new PayPalAccountPopup(oTransactionSummary);
                    oPayPalAccountPopup.Disappearing += async (sender2, e2) =>
                    {
                        if(oPayPalAccountPopup.BindingContext.ToString() == "Continue"){
                            // Unlike the bank path, this path sets AppShowReference to false
                            // before the summary is shown again.
                            Settings.Default.AppShowReference= false;
                            await Navigation.PushPopupAsync(oSummaryPopup);
                        }
                    };
                    await Navigation.PushPopupAsync(oPayPalAccountPopup);

                }catch(Exception ex){
                    Settings.Default.ShowError(ex.Message);
                }
        }

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // A zero amount does nothing, so Continue is silently ignored until an amount has been
            // entered.
            if (dblAmount > 0)
            {
                if (!isBeneficiarySelected)
                {
                    SendMoneyBenPopup sendMoneyBeneficiary = new SendMoneyBenPopup(CurrentPayer, oTransactionSummary);
                    sendMoneyBeneficiary.Disappearing += async (sender6, e6) =>
                    {
                        if (sendMoneyBeneficiary.BindingContext != null)
                        {
                            // The option button is labelled with the chosen beneficiary's first
                            // name and the transaction country. Setting isBeneficiarySelected
                            // means the next Continue goes straight to processPayment without
                            // asking again.
                            btnOption.Text = AppResources.SendTo + Settings.Default.sendMoneyData.beneficiary.firstname + AppResources.InLocation + oTransactionSummary.Country;
                            isBeneficiarySelected = true;
                            processPayment();
                        }
                    };
                    await Navigation.PushPopupAsync(sendMoneyBeneficiary);
                }
                else
                {
                    processPayment();
                }
            }
        }

        /// <summary>
        /// Clears the beneficiary choice so that the next Continue asks for one again, then reloads
        /// the beneficiary list.
        /// </summary>
        void ShowOptions(object sender, EventArgs e)
        {
            isBeneficiarySelected = false;
            getSendMoneyBeneficiaries();
        }

        /// <summary>
        /// Appends the pressed button's text to the cents string and divides by 100. For example,
        /// "12" followed by "5" gives "125", which becomes 1.25. The result is shown only in the
        /// label of the active amount.
        /// </summary>
        void OnSelectNumber(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            string strValue = btn.Text;
            strAmount = strAmount + strValue;
            dblAmount = double.Parse(strAmount) / 100;
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }
            PageCalculate();
        }

        /// <summary>
        /// Makes the first amount the active entry by giving its button, box and label the
        /// highlight colour and bold text and dimming the second. Both labels are reset to zero and
        /// the cents string is cleared, so typing starts fresh; PageCalculate is not called here.
        /// </summary>
        void SwitchOne(object sender, EventArgs e)
        {
            this.btnAmountPay.TextColor = Color.FromHex("#272E58");
            this.boxAmountPay.BackgroundColor = Color.FromHex("#272E58");
            this.lblAmountPay.TextColor = Color.FromHex("#272E58");
            this.lblAmountPay.FontAttributes = FontAttributes.None;
            this.btnAmountPay.FontAttributes = FontAttributes.None;
            this.btnAmount.TextColor = Color.FromHex("#911A1E");
            this.boxAmount.BackgroundColor = Color.FromHex("#911A1E");
            this.lblAmount.TextColor = Color.FromHex("#911A1E");
            this.lblAmount.FontAttributes = FontAttributes.Bold;
            this.btnAmount.FontAttributes = FontAttributes.Bold;
            isSwitchOne = true;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Mirror of SwitchOne that makes the second amount active, with the same reset of both
        /// labels and of the entry.
        /// </summary>
        void SwitchTwo(object sender, EventArgs e)
        {
            this.btnAmount.TextColor = Color.FromHex("#272E58");
            this.boxAmount.BackgroundColor = Color.FromHex("#272E58");
            this.lblAmount.TextColor = Color.FromHex("#272E58");
            this.lblAmount.FontAttributes = FontAttributes.None;
            this.btnAmount.FontAttributes = FontAttributes.None;
            this.btnAmountPay.TextColor = Color.FromHex("#911A1E");
            this.boxAmountPay.BackgroundColor = Color.FromHex("#911A1E");
            this.lblAmountPay.TextColor = Color.FromHex("#911A1E");
            this.lblAmountPay.FontAttributes = FontAttributes.Bold;
            this.btnAmountPay.FontAttributes = FontAttributes.Bold;
            isSwitchOne = false;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// A preset button replaces the whole entry with a whole-number amount. For example, "50"
        /// sets strAmount to "5000" and dblAmount to 50, so a later digit "1" gives "50001", which
        /// is 500.01.
        /// </summary>
        void OnSetNumber(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            string strValue = btn.Text;
            strAmount = strValue + "00";
            dblAmount = double.Parse(strValue);
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }
            PageCalculate();

        }

        /// <summary>
        /// Removes the last cents digit; for example, "125" becomes "12", shown as 0.12. When the
        /// string is left empty, the amount is set to 0 directly, since parsing an empty string
        /// would throw.
        /// </summary>
        void OnDelete(object sender, EventArgs e)
        {
            if(!String.IsNullOrEmpty(strAmount)){
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }
            if (String.IsNullOrEmpty(strAmount)){
                dblAmount = 0;
            }else {
                dblAmount = double.Parse(strAmount) / 100;
            }
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
            else
            {
                lblAmountPay.Text = dblAmount.ToString("N2");
            }
            PageCalculate();
        }
    }
}
