/*
 * Handles the checkout side of the sales page: keypad entry of an amount, choosing a payment
 * method, and printing a receipt. Amount entry keeps two shared fields in step: strAmount is a
 * digit string in hundredths and dblAmount is its value, shown on lblAmount only while isSwitchOne
 * is set. ContinueHandle_Clicked opens a payment option popup and, when it closes, branches on its
 * BindingContext text into card scanning, cash, mobile money or the MaxiPay popup. Each branch
 * chains further popups through Disappearing handlers that share the oTransactionSummary object.
 * Cash and successful MaxiPay payments end in printreceipt, after which the totals and labels are
 * reset.
 */
using System;
using System.Text;
using SelraRia.Effects;
using SelraRia.Helpers;
using SelraRia.Views;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using PayPal.Forms.Abstractions.Enum;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ListItem = SelraRia.Views.ListItems;
using System.Collections.Generic;
using SelraRia.DataModel;

namespace SelraRia.POSViews
{
    public partial class SalesPage : ContentPage
    {
        /// <summary>
        /// Leaves keypad mode for the library view, restyles the two tab buttons, and clears any
        /// typed amount so the keypad starts again from zero.
        /// </summary>
        void SwitchTwo(System.Object sender, System.EventArgs e)
        {
            StakKeyPad.IsVisible = false;
            StakLibrary.IsVisible = true;
            btnAmount.TextColor = Color.FromHex("#272E58");
            boxAmount.BackgroundColor = Color.FromHex("#272E58");
            lblAmount.TextColor = Color.FromHex("#272E58");
            lblAmount.FontAttributes = FontAttributes.None;
            btnAmount.FontAttributes = FontAttributes.None;
            btnAmountPay.TextColor = Color.FromHex("#911A1E");
            boxAmountPay.BackgroundColor = Color.FromHex("#911A1E");
            btnAmountPay.FontAttributes = FontAttributes.Bold;
            // With isSwitchOne false, later keypad presses still update strAmount and dblAmount
            // but no longer refresh lblAmount.
            isSwitchOne = false;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
        }
        void OnSetNumber(System.Object sender, System.EventArgs e)
        {
            string sAmnt = ((Button)sender).Text;
            // Appending "00" stores the amount in hundredths, matching the divide by 100 in
            // OnDelete; button "5" gives strAmount "500" and dblAmount 5, shown as "5.00".
            strAmount = sAmnt+"00";
            // double.Parse throws if the button text is not numeric.
            dblAmount = double.Parse(sAmnt);
            if (isSwitchOne)
            {
                lblAmount.Text = "" + dblAmount.ToString("N2");
            }
        }
        void OnDelete(object sender, EventArgs e)
        {

            // Removes one trailing digit; an empty string is left as is, so repeated deletes stop
            // at zero.
            if (!string.IsNullOrEmpty(strAmount))
            {
                strAmount = strAmount.Remove(strAmount.Length - 1);
            }
            if (string.IsNullOrEmpty(strAmount))
            {
                dblAmount = 0;
            }
            else
            {
                // The string holds hundredths, so "500" becomes "50" after a delete and 50 / 100
                // gives 0.5, shown as "0.50".
                dblAmount = double.Parse(strAmount) / 100;
            }


            if (isSwitchOne)
            {
                lblAmount.Text = "" + dblAmount.ToString("N2");
            }
        }

        /// <summary>
        /// Builds a plain-text receipt from the date, invoice number, payment type, cashier, basket
        /// items and total. It sends the receipt to the printer service, then completes the sale
        /// and empties the basket. Any exception is reported through ShowError, and in that case
        /// the basket is left as it was.
        /// </summary>
        void printreceipt(String PaymentType, String PaymentDetails)
        {
            try
            {
                String TodayDate = DateTime.Now.ToLongDateString();
                string InvoiceNumber = Settings.Default.InvoiceNumber;

                StringBuilder sbRec = null;
                // Header, items and totals each sit in their own try block, so a failure in one
                // section does not stop the following sections from being attempted.
                try
                {
                    sbRec = new StringBuilder("\n");
                    sbRec.AppendLine(TodayDate);
                    sbRec.AppendLine("Ref: " + InvoiceNumber);
                    sbRec.AppendLine("Type: " + PaymentType);
                    sbRec.AppendLine("Cashier:" + SelraRia.Helpers.Settings.Default.UserProfile.UserDetails.DisplayName);
                    sbRec.AppendLine("=============Items=============");
                }
                catch (Exception ex) { }
                try
                {
                    foreach (ListItem oItem in Basket)
                    {
                        // Each basket line prints the item title and description separated by two
                        // tabs.
                        sbRec.AppendLine(oItem.Title.ToString() + "\t\t" + oItem.Description.ToString());
                    }
                }
                catch (Exception ex) { }

                try
                {
                    sbRec.AppendLine("=============Totals=============");
                    sbRec.AppendLine("Total\t\t $ " + dblTotalAmount.ToString("N2"));

                    // Several blank lines are appended after the totals.
                    sbRec.AppendLine("\n\n\n\n\n");
                }
                catch (Exception ex) { }

                // Splitting on both Environment.NewLine and "\n" handles either line ending;
                // StringSplitOptions.None keeps empty entries, so the blank lines survive as empty
                // strings in recList.
                string[] delimiter = { Environment.NewLine, "\n" };
                List<String> recList = new List<string>();
                foreach (string value in sbRec.ToString().Split(delimiter, StringSplitOptions.None))
                {
                    recList.Add(value);
                }
                
                // The same receipt goes to the service twice: once as one string through Imprimir
                // and once as a list of lines through PrintÕnPOS.
                DependencyService.Get<IBluetooth>().Imprimir(sbRec.ToString());
                DependencyService.Get<IBluetooth>().PrintÕnPOS(recList);
                // completeSale runs while Basket still holds the items, and Basket.Clear comes
                // only after every print call has returned.
                completeSale();
                Basket.Clear();
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }


     

        /// <summary>
        /// Starts checkout only for a positive total. Each later step happens in a Disappearing
        /// handler, which is attached before its popup is pushed so the choice is read when that
        /// popup closes.
        /// </summary>
        async void ContinueHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (dblTotalAmount > 0)
                {
                    POSPaymentOptionPopup oPOSPaymentOptionPopup = new POSPaymentOptionPopup();
                    oPOSPaymentOptionPopup.Disappearing += async (sender3, e3) =>
                    {
                        // The popup reports the chosen method through its BindingContext text. The
                        // four checks below are separate ifs, but at most one string can match.
                        string sStatus = oPOSPaymentOptionPopup.BindingContext.ToString();

                        if (sStatus == "CreditCard")
                        {
                            // Scans a card with the PayPal card scanner; any status other than
                            // Successful ends the card path silently.
                            ScanCardResult result = await CrossPayPalManager.Current.ScanCard(CardIOLogo.None);
                            if (result.Status == PayPalStatus.Successful)
                            {
                                Settings.Default.AppShowReference = true;
                                SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                                oTransactionSummary.AmountReceiving = dblTotalAmount.ToString("N2");
                                oTransactionSummary.AmountSending = dblTotalAmount.ToString("N2");
                                // Card payments carry no fee, so Fees is formatted as "0.00".
                                oTransactionSummary.Fees = double.Parse("0").ToString("N2");

                                oTransactionSummary.CardNumber = result.Card.CardNumber;
                                oTransactionSummary.CardType = result.Card.CardType.ToString();
                                oTransactionSummary.Cvv = result.Card.Cvv;
                                // Pads the expiry month to two digits: 3 becomes "03", 11 stays
                                // "11".
                                oTransactionSummary.ExpiryMonth = result.Card.ExpiryMonth.ToString().Length == 2 ? result.Card.ExpiryMonth.ToString() : "0" + result.Card.ExpiryMonth.ToString();
                                oTransactionSummary.ExpiryYear = result.Card.ExpiryYear.ToString();
                                oTransactionSummary.RedactedCardNumber = result.Card.RedactedCardNumber;
                                oTransactionSummary.TypeDetails = result.Card.RedactedCardNumber;

                                oTransactionSummary.Type = "Credit Card";
                                oTransactionSummary.PType = "CC";
                                // The summary popup was built with the same oTransactionSummary
                                // object before its fields were filled, and this assignment points
                                // it at that same object.
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                oSummaryPopup.Disappearing += async (sender4, e4) =>
                                {
                                    string sStatusS = oSummaryPopup.BindingContext.ToString();
                                    if (sStatusS == "Continue")
                                    {
                                        // Card payment proceeds only if the summary popup closes
                                        // with "Continue"; any other result drops the sale without
                                        // a charge.
                                        goPayCreditCard();
                                    }
                                };
                                await Navigation.PushPopupAsync(oSummaryPopup, true);
                            }
                        }
                        if (sStatus == "Cash")
                        {
                            printreceipt("Cash", "");
                            // printreceipt clears Basket only when printing succeeds, so a
                            // non-empty basket here means it failed and the totals are kept for
                            // another attempt.
                            if (Basket.Count > 0) return;
                            dblItems = 0;
                            dblTotalAmount = 0;
                            dblAmount = 0;
                            strAmount = "";
                            lblAmount.Text = dblAmount.ToString("N2");
                            // Resets the basket counter and charge button text to reflect the
                            // zeroed totals.
                            btnOption.Text = string.Format("Basket [ {0} ]", dblItems);
                            btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
                        }


                        if (sStatus == "MobileMoney")
                        {
                            MobileMoney_Clicked();
                        }
                        if (sStatus == "SelraRia")
                        {
                            // MaxiPay receives the total after it is passed through
                            // Settings.Default.cleanNumber.
                            MaxiPay oMaxiPay = new MaxiPay(Settings.Default.cleanNumber(dblTotalAmount));
                            oMaxiPay.Disappearing += async (sender5, e5) =>
                            {
                                // Only a "Success" result prints and resets the totals; unlike the
                                // cash path, there is no basket check after printing.
                                if (oMaxiPay.BindingContext.ToString() == "Success")
                                {
                                    printreceipt("SelraRia", "");
                                    dblItems = 0;
                                    dblTotalAmount = 0;
                                    dblAmount = 0;
                                    strAmount = "";
                                    lblAmount.Text = dblAmount.ToString("N2");
                                    btnOption.Text = string.Format("Basket [ {0} ]", dblItems);
                                    btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
                                }
                            };
                            await Navigation.PushPopupAsync(oMaxiPay, true);
                        }
                    };
                    await Navigation.PushPopupAsync(oPOSPaymentOptionPopup, true);
                }

            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Runs a two-step popup chain: first choose a mobile money provider, then enter payment
        /// details. Each step writes into oTransactionSummary before the payment request is sent.
        /// </summary>
        async void MobileMoney_Clicked()
        {
            
            try
            {

                // Sets the country on the shared summary before the list popup is constructed with
                // it.
                oTransactionSummary.CountryID = "c612acd0-d46b-11e5-a96e-c7694952853f";
                MobileMoneyListPopup oMobileMoneyListPopup = new MobileMoneyListPopup(oTransactionSummary);
                oMobileMoneyListPopup.Disappearing += async (sender2, e2) =>
                {
                    // A null BindingContext means no provider was chosen, and the chain stops
                    // there.
                    if (oMobileMoneyListPopup.BindingContext != null)
                    {
                        ListItem oItem = (ListItem)oMobileMoneyListPopup.BindingContext;
                        oTransactionSummary.BankName = oItem.Title;
                        // The chosen item's Extra1 is stored as BankID and later copied into
                        // Extra2 of the beneficiary item.
                        oTransactionSummary.BankID = oItem.Extra1;
                        oTransactionSummary.Type = oItem.Title;

                        // The payment popup gets the same summary object, so the beneficiary
                        // fields read below come from that shared object.
                        MobilePaymentPopup oMobilePaymentPopup = new MobilePaymentPopup(oTransactionSummary, false);
                        oMobilePaymentPopup.Disappearing += async (sender3, e3) =>
                        {
                            if (oMobilePaymentPopup.BindingContext != null)
                            {
                                ListItem oItemMobile = new ListItem()
                                {
                                    ImageURL = "",
                                    Title = oTransactionSummary.BeneficiaryName,
                                    Description = oTransactionSummary.BeneficiaryName + " : " + oTransactionSummary.BeneficiaryNumber,
                                    Extra1 = oTransactionSummary.BeneficiaryNumber,
                                    Extra2 = oTransactionSummary.BankID,
                                    Extra3 = "",
                                    Extra4 = "",
                                    Extra5 = ""
                                };
                                this.BindingContext = oItemMobile;
                                // TypeDetails takes the form "name : number", built from the
                                // beneficiary fields.
                                oTransactionSummary.TypeDetails = oItemMobile.Description;
                                // The request goes out with the beneficiary number and the cleaned
                                // total converted to a string.
                                goRequestMobileMoneyPay(oTransactionSummary.BeneficiaryNumber, Settings.Default.cleanNumber(dblTotalAmount).ToString());
                            }
                        };
                        await Navigation.PushPopupAsync(oMobilePaymentPopup, true);
                    }
                };
                await Navigation.PushPopupAsync(oMobileMoneyListPopup, true);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

    }
}
