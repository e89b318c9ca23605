/*
 * Drives the merchant's point of sale end to end through AppSession. Each test signs in on a phone
 * holding the merchant's device key, opens More → POS, builds a basket from keypad amounts or
 * catalogue items, and pays by cash, scanned card, mobile money or a wallet request. The
 * assertions then check both sides: the lines sent to the terminal and Bluetooth printers, and the
 * orders, notifications and balances kept in the API's state. Tests run one at a time, so the
 * static printers' captured output never mixes between them. The private helpers at the bottom
 * hold the tap sequences the tests repeat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using Plugin.Iconize;
using SelraRia.POSViews;
using Xamarin.Forms;
using Xunit;
using R = SelraRia.Resx.AppResources;

namespace SelraRia.Tests.Jobs
{
    /// <summary>The merchant's point of sale (sales with receipts) and its item catalogue, and the receipt on the terminal.</summary>
    public class PosJobsTests
    {
        [Fact]
        public void CashSaleOfAKeypadAmountAndACatalogueItemPrintsTheReceiptAndStartsTheNextInvoice()
        {
            // The printers keep everything printed in the process, so they are emptied first;
            // otherwise receipt lines from an earlier test could satisfy or break the checks
            // below.
            global::Terminal.Printer.Clear();
            global::Devices.BluetoothPrinter.Clear();
            using var app = OpenPos();
            // Keypad digits are read as cents: 1, 2, 5, 0 gives 12.50, which together with the
            // 25.00 coffee makes the 37.50 on the charge button.
            Key(app, "1250");
            AddKeypadAmount(app, "Tip");
            app.Click("LIBRARY");
            Pick(app, "Coffee");
            Assert.Equal("Charge - 37.50", ChargeButton(app).Text);

            // The basket button's label carries the line count, so clicking it by this exact text
            // also proves the basket holds two lines.
            app.Click("Basket [ 2 ]");
            var ticket = Assert.IsType<TicketPage>(app.Page);
            Assert.True(app.Shows("Tip") && app.Shows("Coffee") && app.Shows("25.00"));
            // The ticket page is popped on the phone's UI context to get back to the sales page
            // before paying.
            app.Phone.Run(() => ticket.Navigation.PopAsync());

            Pay(app, "Cash");
            string today = DateTime.Now.ToString("yyyyMMdd");
            // The Ref line is today's date followed by a per-sale counter; this first sale is
            // number 1.
            var receipt = new[]
            {
                "Ref: " + today + "-1", "Type: Cash", "Cashier:Mama's Kitchen", "=============Items=============",
                "Tip\t\t12.50", "Coffee\t\t25.00", "=============Totals=============", "Total\t\t $ 37.50"
            };
            var printed = global::Terminal.Printer.Printed.ToList();
            // Only the block that starts at the Ref line is compared, so anything the printer
            // received before it is ignored. If the Ref line is missing, IndexOf gives -1,
            // Skip(-1) skips nothing, and the comparison starts at the first printed line, so the
            // test fails.
            Assert.Equal(receipt, printed.Skip(printed.IndexOf(receipt[0])).Take(receipt.Length));
            Assert.Contains("Coffee\t\t25.00", global::Devices.BluetoothPrinter.Received.Single());
            // After payment the basket is empty and the charge is zero, the state the next invoice
            // starts from.
            Assert.Equal("Basket [ 0 ]", app.Phone.FindAll<Button>().First().Text);
            Assert.Equal("Charge - 0.00", ChargeButton(app).Text);

            Pick(app, "Sandwich");
            Pay(app, "Cash");
            // The second sale prints counter 2, which shows the invoice number moves on after each
            // sale.
            Assert.Contains("Ref: " + today + "-2", global::Terminal.Printer.Printed);
        }

        [Fact]
        public void CardSaleScansTheCardChargesItThroughTheGatewayAndPrintsTheReceipt()
        {
            global::Terminal.Printer.Clear();
            using var app = OpenPos();
            app.Click("LIBRARY");
            Pick(app, "Sandwich");
            // The card gateway is set to accept before either attempt, so the first pass can fail
            // only because the network is lost.
            app.State.Gateways.CardReloadPaid = true;
            // First pass: the request cannot reach the API and must end on the error popup with
            // the loader removed. Second pass: the same steps succeed.
            foreach (var networkLost in new[] { true, false })
            {
                // A scan result is set afresh before each Pay, so each attempt has a card to read.
                CrossPayPalManager.NextScanCardResult = new ScanCardResult
                {
                    Status = PayPalStatus.Successful,
                    Card = new ScannedCard { CardNumber = "4111111111111111", Cvv = "321", ExpiryMonth = 7, ExpiryYear = 2029 }
                };
                Pay(app, R.reloadCreditCardOption);
                Assert.IsType<Views.SummaryPopup>(app.Page);
                app.Phone.Type(app.Named<Entry>("txtReference"), "Table 4");
                app.NetworkLost = networkLost;
                app.Click(R.@continue);
                if (networkLost)
                {
                    Assert.IsType<Views.ErrorMessagePopup>(app.Page);
                    Assert.False(app.LoaderShown);
                    app.Click(R.Ok);
                }
            }
            // Printing can finish after the click returns, so the test waits for the card
            // receipt's type line before checking the other lines.
            app.Phone.WaitFor(() => global::Terminal.Printer.Printed.Contains("Type: Credit Card"));

            Assert.Contains("Sandwich\t\t45.50", global::Terminal.Printer.Printed);
            var sale = app.State.Orders.Single(o => o.Kind == "POSSale");
            // Only one POS sale is recorded although payment was tried twice, so the failed
            // attempt left no order behind.
            Assert.Equal((45.50m, "Credit Card"), (sale.Amount, (string)sale.Details["PaymentType"]));
            // The merchant's balance of 1000 rises by the 45.50 sandwich to 1045.50.
            Assert.Equal(1045.50m, Merchant(app).Balance);
            Assert.True(app.Shows(R.Youraccountisreloaded));
            Assert.False(app.LoaderShown);
            app.Click(R.Ok);
            app.Phone.WaitFor(() => app.Page is Views.LandingPage);
        }

        [Fact]
        public void MobileMoneySaleIsChargedThroughPayNowSyncOnceTheCustomerPays()
        {
            global::Terminal.Printer.Clear();
            using var app = OpenPos();
            app.Click("LIBRARY");
            Pick(app, "Coffee");
            // The first attempt runs while the mobile money gateway does not report payment, so
            // the sale must leave no order and print nothing.
            PayByMobileMoney(app);
            Assert.True(app.Shows("The customer did not approve the mobile money payment."));
            Assert.Empty(app.State.Orders);
            Assert.Empty(global::Terminal.Printer.Printed);

            // Once the gateway reports that the customer paid, the message is dismissed and the
            // same flow is retried from the charge button.
            app.State.Gateways.MobileMoneyPaid = true;
            app.Phone.Click(app.Named<Button>("btnOk"));
            PayByMobileMoney(app);
            var sale = app.State.Orders.Single(o => o.Kind == "POSSale");
            // The sale records the amount, the chosen mobile money provider and the telephone
            // number typed in the popup.
            Assert.Equal((25m, "M-Pesa", "0991234567"), (sale.Amount, (string)sale.Details["PaymentType"], (string)sale.Details["Telephone"]));
            Assert.Contains("Coffee\t\t25.00", global::Terminal.Printer.Printed);
            Assert.Equal("Charge - 0.00", ChargeButton(app).Text);
        }

        [Fact]
        public void WalletSaleAsksThePayerAndCompletesWhenThePayerApproves()
        {
            global::Terminal.Printer.Clear();
            using var app = OpenPos();
            app.Click("LIBRARY");
            Pick(app, "Sandwich");
            Pay(app, "SelraRia");
            Assert.IsType<MaxiPay>(app.Page);
            Assert.True(app.Shows("45.50"));
            // The payment request is addressed by phone number; the API resolves it to payer user
            // 1001, as the next assertion expects.
            app.Phone.Type(app.Named<Entry>("txtPhoneNumber"), "0821234567");
            app.Click(R.@continue);
            var request = app.State.Notifications.Single(n => n.PaymentRequestType == "SelraRiaGateway");
            Assert.Equal((45.50m, "1001", "Pending"), (request.Amount, request.PayerUserId, request.Status));

            // Advancing the phone's clock by three seconds while the request is still pending
            // leaves the wallet page open and nothing printed.
            app.Phone.PassTime(TimeSpan.FromSeconds(3));
            Assert.IsType<MaxiPay>(app.Page);
            Assert.Empty(global::Terminal.Printer.Printed);

            // The payer's approval is posted straight to the API, as the payer's own app would
            // send it; the next three seconds let the merchant's page pick up the new status.
            PayerAnswers(app, "thandi@example.com", request.NotificationID, "Approved");
            app.Phone.PassTime(TimeSpan.FromSeconds(3));
            Assert.IsType<SalesPage>(app.Page);
            Assert.Contains("Type: SelraRia", global::Terminal.Printer.Printed);
            Assert.Equal(1045.50m, Merchant(app).Balance);
            // Money moves only after approval: the payer's 2500 drops by 45.50 to 2454.50, and the
            // merchant gains the same amount.
            Assert.Equal(2454.50m, app.State.FindUserByEmail("thandi@example.com").Balance);
        }

        [Fact]
        public void AWalletPaymentThePayerDeclinesTakesNothingAndLeavesTheSaleOpen()
        {
            global::Terminal.Printer.Clear();
            using var app = OpenPos();
            app.Click("LIBRARY");
            Pick(app, "Coffee");
            Pay(app, "SelraRia");
            app.Phone.Type(app.Named<Entry>("txtPhoneNumber"), "0821234567");
            app.Click(R.@continue);
            // A Failed status is how the payer declines the request.
            PayerAnswers(app, "thandi@example.com", app.State.Notifications.Single(n => n.PaymentRequestType == "SelraRiaGateway").NotificationID, "Failed");
            app.Phone.PassTime(TimeSpan.FromSeconds(3));
            Assert.True(app.Shows("The payer declined the payment."));

            app.Phone.Click(app.Named<Button>("btnOk"));
            // Dismissing the message returns to the wallet page with Continue visible again, so
            // the merchant can retry or cancel.
            Assert.IsType<MaxiPay>(app.Page);
            Assert.True(app.Button(R.@continue).IsVisible);
            app.Click(R.Cancel);
            Assert.IsType<SalesPage>(app.Page);
            // Cancelling keeps the basket, so the 25.00 coffee is still waiting to be charged.
            Assert.Equal("Charge - 25.00", ChargeButton(app).Text);
            Assert.Empty(global::Terminal.Printer.Printed);
            // Neither balance moved: the merchant still has 1000 and the payer 2500.
            Assert.Equal((1000m, 2500m), (Merchant(app).Balance, app.State.FindUserByEmail("thandi@example.com").Balance));
        }

        [Fact]
        public void AZeroBasketIsNotChargedAndOnlyMerchantsOpenThePos()
        {
            using (var app = OpenPos())
            {
                app.Click("LIBRARY");
                Pick(app, "Coffee");
                // The basket is emptied from the ticket page, which leaves a 0.00 charge that must
                // not open the payment options.
                app.Click("Basket [ 1 ]");
                app.Click("Clear Basket");
                Assert.Equal("Charge - 0.00", ChargeButton(app).Text);
                app.Phone.Click(ChargeButton(app));
                Assert.IsType<SalesPage>(app.Page);

                app.Click("KEYPAD");
                // A keypad amount of 0 still adds a basket line, as the count of 1 shows, yet the
                // total stays zero and the charge is refused again.
                Key(app, "0");
                AddKeypadAmount(app, "Nothing");
                Assert.Equal("Basket [ 1 ]", app.Phone.FindAll<Button>().First().Text);
                app.Phone.Click(ChargeButton(app));
                Assert.IsType<SalesPage>(app.Page);
            }

            // A customer without merchant rights can reach the POS entry but gets the
            // merchant-only error instead of the sales page.
            using (var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE")))
            {
                app.LogIn("thandi@example.com", "1234");
                OpenMore(app);
                app.Click("POS");
                Assert.IsType<Views.ErrorMessagePopup>(app.Page);
                Assert.True(app.Shows(R.FeatureForMerchants));
            }
        }

        [Fact]
        public void CatalogueListsTheProductsAndAddsEditsAndRemovesOne()
        {
            using var app = OpenPos();
            app.Click("LIBRARY");
            app.Click("Manage Products");
            Assert.IsType<ItemsPage>(app.Page);
            // The catalogue starts with two products: coffee at 25.00 and sandwich at 45.50.
            Assert.True(app.Shows("Coffee") && app.Shows("25.00") && app.Shows("Sandwich") && app.Shows("45.50"));

            app.Click("New Product");
            NewProduct(app, "Rooibos tea", "18.50");
            Assert.IsType<ItemsPage>(app.Page);
            Assert.True(app.Shows("Rooibos tea") && app.Shows("18.50"));
            // The product record is kept so the later edit and delete can be checked on that same
            // record.
            var tea = Merchant(app).Products.Single(p => p.ProductName == "Rooibos tea");
            Assert.Equal(18.50m, tea.Price);

            Pick(app, "Rooibos tea");
            Assert.IsType<ItemPopup>(app.Page);
            Assert.Equal("18.50", app.Named<Entry>("txtPrice").Text);
            app.Phone.Type(app.Named<Entry>("txtProduct"), "Iced tea");
            app.Phone.Type(app.Named<Entry>("txtPrice"), "21");
            app.Click("Save");
            Assert.True(app.Shows("Iced tea") && app.Shows("21.00"));
            // Saving changes the record in place, and the product stays active.
            Assert.Equal(("Iced tea", 21m, true), (tea.ProductName, tea.Price, tea.Active));

            Pick(app, "Iced tea");
            app.Click("Delete");
            Assert.IsType<ItemsPage>(app.Page);
            Assert.False(app.Shows("Iced tea"));
            // Delete only marks the product inactive: it disappears from the list, but the
            // merchant still holds three products.
            Assert.False(tea.Active);
            Assert.Equal(3, Merchant(app).Products.Count);
        }

        [Fact]
        public void ANewProductNeedsANameAndAPositivePrice()
        {
            using var app = OpenPos();
            app.Click("LIBRARY");
            app.Click("Add Product");
            // Each bad input keeps the new-product popup open: a blank name, a non-numeric price,
            // a zero price and a negative price.
            foreach (var (name, price) in new[] { (" ", "10"), ("Muffin", "ten"), ("Muffin", "0"), ("Muffin", "-3") })
            {
                NewProduct(app, name, price);
                Assert.IsType<NewItemPopup>(app.Page);
            }
            // None of the four attempts was stored, so only the two starting products remain.
            Assert.Equal(2, Merchant(app).Products.Count);

            NewProduct(app, "Muffin", "12");
            // A valid product added from the library closes the popup back to the sales page and
            // can be sold right away.
            Assert.IsType<SalesPage>(app.Page);
            Assert.Equal(12m, Merchant(app).Products.Single(p => p.ProductName == "Muffin").Price);
            Pick(app, "Muffin");
            Assert.Equal("Charge - 12.00", ChargeButton(app).Text);
        }

        /// <summary>The merchant signs in and opens More → POS.</summary>
        static AppSession OpenPos()
        {
            // The stored device key lets LogIn go straight to e-mail and PIN on this phone.
            var app = AppSession.Start(("DeviceKey", "DK-MERCHANT-POS"));
            app.LogIn("merchant@example.com", "5555");
            OpenMore(app);
            app.Click("POS");
            // The POS can open after the click returns, so the helper waits for the sales page.
            app.Phone.WaitFor(() => app.Page is SalesPage);
            return app;
        }

        static void OpenMore(AppSession app)
        {
            // This icon opens the landing page's More menu.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-arrow-dropup-circle"));
        }

        static void Key(AppSession app, string digits)
        {
            foreach (char digit in digits)
            {
                // Each keypad key is a button whose text is its digit.
                app.Click(digit.ToString());
            }
        }

        static void AddKeypadAmount(AppSession app, string description)
        {
            // The plus icon turns the keypad amount into a basket line, named by the description
            // typed next.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "fas-plus-circle"));
            app.Phone.Type(app.Named<Entry>("txtProduct"), description);
            app.Click(R.@continue);
        }

        static void Pick(AppSession app, string title)
        {
            var list = app.Phone.FindAll<ListView>().Single();
            // Single throws when no row or more than one row has the title, so a missing or
            // duplicated item fails the test here.
            app.Phone.Pick(list, list.ItemsSource.Cast<Views.ListItems>().Single(i => i.Title == title));
        }

        /// <summary>
        /// An ordinal prefix match finds the charge button whatever total follows the dash.
        /// </summary>
        static Button ChargeButton(AppSession app) => app.Phone.FindAll<Button>().Single(b => b.Text.StartsWith("Charge", StringComparison.Ordinal));

        static void Pay(AppSession app, string option)
        {
            // Every payment starts from the charge button, which must open the payment option
            // popup before the option is chosen.
            app.Phone.Click(ChargeButton(app));
            Assert.IsType<POSPaymentOptionPopup>(app.Page);
            app.Click(option);
        }

        static WalletApi.User Merchant(AppSession app) => app.State.FindUserByEmail("merchant@example.com");

        static void PayByMobileMoney(AppSession app)
        {
            Pay(app, "Mobile Money");
            Assert.IsType<Views.MobileMoneyListPopup>(app.Page);
            Pick(app, "Vodacom Mpesa");
            Assert.IsType<Views.MobilePaymentPopup>(app.Page);
            app.Phone.Type(app.Named<Entry>("txtAccountName"), "Jean");
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0991234567");
            app.Click(R.@continue);
        }

        /// <summary>The payer answers the request in their own app (its Approve/Decline on the notification).</summary>
        static void PayerAnswers(AppSession app, string payer, string notificationId, string status)
        {
            using var client = new HttpClient();
            // RequestData is JSON naming the notification and the answer, and UserToken is the
            // payer's token, so the API treats the call as coming from the payer.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["RequestData"] = "{\"NotificationID\":\"" + notificationId + "\",\"Status\":\"" + status + "\"}",
                ["UserToken"] = app.State.FindUserByEmail(payer).Token
            });
            // The call blocks on Result; the reply must contain a quoted success, or the answer
            // was not accepted.
            var reply = client.PostAsync(app.Api.Url + "AppTransactions/ConfirmPaymentRequest", form).Result.Content.ReadAsStringAsync().Result;
            Assert.Contains("\"success\"", reply);
        }

        static void NewProduct(AppSession app, string name, string price)
        {
            // Both fields are typed even when the input is invalid, so the popup's own validation
            // decides what happens.
            app.Phone.Type(app.Named<Entry>("txtProduct"), name);
            app.Phone.Type(app.Named<Entry>("txtPrice"), price);
            app.Click(R.@continue);
        }
    }
}
