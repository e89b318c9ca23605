/*
 * Drives the pay page's amount keypad and its payout choices. Digit, preset and delete buttons
 * edit the shared strAmount text, which holds the amount in cents, and each one rebuilds dblAmount
 * from it. The result is shown in whichever of the two amount labels isSwitchOne selects, and then
 * PageCalculate runs. SwitchOne and SwitchTwo change which label is active and reset both to zero.
 * The bank and PayPal handlers chain popups through their Disappearing events and end by showing
 * the summary popup passed in.
 */
using System;
using Plugin.Iconize;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Helpers;
using SelraRia.SettingViews;
using System.Collections.Generic;
using SelraRia.DataModel;
using PayPal.Forms.Abstractions;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Views;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        async void BankHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                // Each handler is attached before its popup is pushed. The next step runs only
                // when a popup closes with a non-null BindingContext, so dismissing the bank list
                // or account popup stops the chain.
                BankListPopup oBankListPopup = new BankListPopup(oTransactionSummary);

                oBankListPopup.Disappearing += async (sender, e) =>
                {
                    if (oBankListPopup.BindingContext != null)
                    {
                        Views.ListItems oSelectedCountry = oBankListPopup.BindingContext as Views.ListItems;

                        // The chosen list item's Extra1 is stored as the bank ID, and the
                        // recipient country is set to the transaction's current country.
                        oTransactionSummary.BankID = oSelectedCountry.Extra1;
                        oTransactionSummary.BankName = oSelectedCountry.Title;
                        oTransactionSummary.RecipientCountryID = oTransactionSummary.CountryID;

                        BankAccountPopup oBankAccountPopup = new BankAccountPopup(oTransactionSummary, true);

                        oBankAccountPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oBankAccountPopup.BindingContext != null)
                            {
                                Settings.Default.AppShowReference = true;

                                // The summary popup is shown only after the account popup returns
                                // a result, with reference display turned on for bank payouts.
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };

                        await Navigation.PushPopupAsync(oBankAccountPopup);
                    }
                };

                await Navigation.PushPopupAsync(oBankListPopup);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        async void PaypalHandle_Clicked(SummaryPopup oSummaryPopup)
        {
            try
            {
                PayPalAccountPopup oPayPalAccountPopup = new PayPalAccountPopup(oTransactionSummary);

                oPayPalAccountPopup.Disappearing += async (sender, e) =>
                {
                    // This popup signals success by leaving the string "Continue" as its
                    // BindingContext, and anything else ends the flow.
                    if (oPayPalAccountPopup.BindingContext.ToString() == "Continue")
                    {
                        Settings.Default.AppShowReference = false;

                        await Navigation.PushPopupAsync(oSummaryPopup);
                    }
                };

                await Navigation.PushPopupAsync(oPayPalAccountPopup);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // A zero amount never reaches payment processing.
            if (dblAmount > 0)
            {
                processPayment();
            }
        }

        void ShowOptions(object sender, EventArgs e)
        {
            setOptions();
        }

        void OnSelectNumber(object sender, System.EventArgs e)
        {
            var strTemp = ((Button)sender).Text;

            // Each key appends one digit, and the text is then read as cents. For example,
            // pressing 1, 2 and 5 gives "125", which is 1.25.
            strAmount += strTemp;

            dblAmount = double.Parse(strAmount) / 100;

            // Only the active field's label is updated, while dblAmount is shared by both fields.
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

        void SwitchOne(object sender, System.EventArgs e)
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

            // Switching fields throws away the amount typed so far, so both labels show 0.00
            // again.
            isSwitchOne = true;

            strAmount = "";
            dblAmount = 0.00;

            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        void SwitchTwo(object sender, System.EventArgs e)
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

            // This clears strAmount so that new digits start a fresh amount in the newly active
            // field.
            strAmount = "";
            dblAmount = 0.00;

            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
        }

        void OnSetNumber(object sender, System.EventArgs e)
        {
            var strTemp = ((Button)sender).Text;

            // The preset text is stored with "00" added to keep strAmount in cents. Preset "50"
            // gives "5000", which is 50.00, and typing 1 after it makes "50001", which is 500.01.
            strAmount = strTemp + "00";

            dblAmount = double.Parse(strTemp);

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

        void OnDelete(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(strAmount))
            {
                // Removing the last character divides the cent value by ten, so "125" becomes
                // "12", which is 0.12.
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }

            // Once every digit is deleted, the amount becomes zero instead of parsing an empty
            // string.
            if (string.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0.00;
            }
            else
            {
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
