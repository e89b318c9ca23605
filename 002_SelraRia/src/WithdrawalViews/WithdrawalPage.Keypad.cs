/*
 * Runs the withdrawal page's amount keypad and the popup chains that pick a payout method. Digit
 * and preset buttons build a cents string, strAmount, which is turned into dblAmount and shown in
 * whichever of the two amount labels isSwitchOne selects. PageCalculate is called after each
 * change. The bank and PayPal handlers open popups that write into the shared oTransactionSummary,
 * and only open the summary popup when the user gets through every step.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;

using Newtonsoft.Json;
using Xamarin.Essentials;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;

using SelraRia.Views;
using SelraRia.Helpers;
using SelraRia.DataModel;
using SelraRia.SettingViews;
using SelraRia.SendMoneyViews;

namespace SelraRia.WithdrawalViews
{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// Sets the country on the shared oTransactionSummary before the bank list popup is built
        /// from it. Closing that popup does nothing here, so oSummaryPopup is never shown on this
        /// path.
        /// </summary>
        private async void MobileHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            oTransactionSummary.CountryID = Settings.Default.UserProfile.UserDetails.Country;

            var oBankListPopup = new BankListPopup(oTransactionSummary);

            oBankListPopup.Disappearing += (sender2, e2) =>
            {
            };

            await this.Navigation.PushPopupAsync(oBankListPopup);
        }

        /// <summary>
        /// Chains the bank list popup, then the bank account popup, then the summary popup. A null
        /// BindingContext on either popup means no choice was made, and the chain stops there.
        /// </summary>
        private async void BankHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            oTransactionSummary.CountryID = Settings.Default.UserProfile.UserDetails.Country;

            var oBankListPopup = new BankListPopup(oTransactionSummary);

            oBankListPopup.Disappearing += async (sender2, e2) =>
            {
                //No bank was actually selected
                if ((ListItems)oBankListPopup.BindingContext == null) { return; }

                // The chosen item's Extra1 becomes the bank ID and its Title the bank name. Both
                // are written into the same oTransactionSummary that the account popup receives
                // next.
                var oListItem = (ListItems)oBankListPopup.BindingContext;
                oTransactionSummary.BankID = oListItem.Extra1;
                oTransactionSummary.BankName = oListItem.Title;

                var oBankAccountPopup = new BankAccountPopup(oTransactionSummary, true);
                oBankAccountPopup.Disappearing += async (sender3, e3) =>
                {
                    if (oBankAccountPopup.BindingContext == null) { return; }

                    // Reached only when the account popup closes with a non-null BindingContext.
                    await this.Navigation.PushPopupAsync(oSummaryPopup);
                };
                
                await this.Navigation.PushPopupAsync(oBankAccountPopup);


            };

            await this.Navigation.PushPopupAsync(oBankListPopup);
        }

        /// <summary>
        /// The PayPal popup reports its result through its BindingContext. Only the exact string
        /// "Continue" moves on to the summary, and any other value ends the flow.
        /// </summary>
        private async void PaypalHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            var oPayPalAccountPopup = new PayPalAccountPopup(oTransactionSummary);

            oPayPalAccountPopup.Disappearing += async (sender2, e2) =>
            {
                if (oPayPalAccountPopup.BindingContext.ToString() == "Continue")
                {
                    await this.Navigation.PushPopupAsync(oSummaryPopup);
                }
            };

            await this.Navigation.PushPopupAsync(oPayPalAccountPopup);
        }

        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // A zero amount makes the button do nothing. That happens when nothing was typed, when
            // every digit was deleted, or right after a field switch.
            if (dblAmount > 0)
            {
                getAccounts();
            }

        }

        private void ShowOptions(object sender, EventArgs e)
        {
            PageEntry();
        }

        /// <summary>
        /// Digits are entered as cents. Each tap appends to strAmount and the value is that string
        /// divided by 100, so taps 1, 2, 5 give "125", which is 1.25. Only the active field's label
        /// is updated.
        /// </summary>
        private void OnSelectNumber(object sender, EventArgs e)
        {

            var oButton = (Button)sender;
            var strNumber = oButton.Text;

            strAmount = strAmount + strNumber;
            dblAmount = Double.Parse(strAmount) / 100;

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
        /// Highlights the first amount field and dims the second, and sets isSwitchOne so the
        /// keypad writes to lblAmount. Both amounts are reset, so digits never carry over from one
        /// field to the other.
        /// </summary>
        private void SwitchOne(object sender, EventArgs e)
        {
            btnAmountPay.TextColor = Color.FromHex("#272E58");
            boxAmountPay.BackgroundColor = Color.FromHex("#272E58");

            lblAmountPay.TextColor = Color.FromHex("#272E58");

            lblAmountPay.FontAttributes = FontAttributes.None;
            btnAmountPay.FontAttributes = FontAttributes.None;

            btnAmount.TextColor = Color.FromHex("#911A1E");
            boxAmount.BackgroundColor = Color.FromHex("#911A1E");

            lblAmount.TextColor = Color.FromHex("#911A1E");

            lblAmount.FontAttributes = FontAttributes.Bold;
            btnAmount.FontAttributes = FontAttributes.Bold;
            isSwitchOne = true;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Mirror of SwitchOne: highlights the second field and routes keypad input to
        /// lblAmountPay, with the same reset of both amounts.
        /// </summary>
        private void SwitchTwo(object sender, EventArgs e)
        {
            btnAmount.TextColor = Color.FromHex("#272E58");
            boxAmount.BackgroundColor = Color.FromHex("#272E58");

            lblAmount.TextColor = Color.FromHex("#272E58");
            lblAmount.FontAttributes = FontAttributes.None;
            btnAmount.FontAttributes = FontAttributes.None;

            btnAmountPay.TextColor = Color.FromHex("#911A1E");
            boxAmountPay.BackgroundColor = Color.FromHex("#911A1E");
            lblAmountPay.TextColor = Color.FromHex("#911A1E");

            lblAmountPay.FontAttributes = FontAttributes.Bold;
            btnAmountPay.FontAttributes = FontAttributes.Bold;

            isSwitchOne = false;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        /// <summary>
        /// Replaces the amount with a whole value rather than adding to it. Button text "50" gives
        /// strAmount "5000" and dblAmount 50, so strAmount stays in cents form. A later delete then
        /// yields "500", which is 5.00.
        /// </summary>
        private void OnSetNumber(object sender, EventArgs e)
        {
            var oButton = (Button)sender;
            var strNumber = oButton.Text;
            strAmount = strNumber + "00";
            dblAmount = Double.Parse(strNumber);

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

        private void OnDelete(object sender, EventArgs e)
        {
            // Nothing is removed when the string is already empty. An empty result is mapped to 0
            // instead of being parsed.
            if (!string.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove((strAmount.Length - 1));
            }
            if (string.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0;
            }
            else
            {
                dblAmount = Double.Parse(strAmount) / 100;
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
