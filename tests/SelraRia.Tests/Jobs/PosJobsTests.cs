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
    /// <summary>Issue 14: the merchant's point of sale (sales with receipts) and its item catalogue; issue 16: the receipt on the terminal.</summary>
    public class PosJobsTests
    {
        [Fact]
        public void CashSaleOfAKeypadAmountAndACatalogueItemPrintsTheReceiptAndStartsTheNextInvoice()
        {
            global::Terminal.Printer.Clear();
            global::Devices.BluetoothPrinter.Clear();
            using var app = OpenPos();
            Key(app, "1250");
            AddKeypadAmount(app, "Tip");
            app.Click("LIBRARY");
            Pick(app, "Coffee");
            Assert.Equal("Charge - 37.50", ChargeButton(app).Text);

            app.Click("Basket [ 2 ]");
            var ticket = Assert.IsType<TicketPage>(app.Page);
            Assert.True(app.Shows("Tip") && app.Shows("Coffee") && app.Shows("25.00"));
            app.Phone.Run(() => ticket.Navigation.PopAsync());

            Pay(app, "Cash");
            var printed = global::Terminal.Printer.Printed;
            string today = DateTime.Now.ToString("yyyyMMdd");
            Assert.Contains("Ref: " + today + "-1", printed);
            Assert.Contains("Type: Cash", printed);
            Assert.Contains("Cashier:Mama's Kitchen", printed);
            Assert.Contains("Tip\t\t12.50", printed);
            Assert.Contains("Coffee\t\t25.00", printed);
            Assert.Contains("Total\t\t $ 37.50", printed);
            Assert.Contains("Coffee\t\t25.00", global::Devices.BluetoothPrinter.Received.Single());
            Assert.Equal("Basket [ 0 ]", app.Phone.FindAll<Button>().First().Text);
            Assert.Equal("Charge - 0.00", ChargeButton(app).Text);

            Pick(app, "Sandwich");
            Pay(app, "Cash");
            Assert.Contains("Ref: " + today + "-2", global::Terminal.Printer.Printed);
        }

        [Fact]
        public void CardSaleScansTheCardChargesItThroughTheGatewayAndPrintsTheReceipt()
        {
            global::Terminal.Printer.Clear();
            using var app = OpenPos();
            app.Click("LIBRARY");
            Pick(app, "Sandwich");
            CrossPayPalManager.NextScanCardResult = new ScanCardResult
            {
                Status = PayPalStatus.Successful,
                Card = new ScannedCard { CardNumber = "4111111111111111", Cvv = "321", ExpiryMonth = 7, ExpiryYear = 2029 }
            };
            app.State.Gateways.CardReloadPaid = true;
            Pay(app, R.reloadCreditCardOption);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Table 4");
            app.Click(R.@continue);
            app.Phone.WaitFor(() => global::Terminal.Printer.Printed.Contains("Type: Credit Card"));

            Assert.Contains("Sandwich\t\t45.50", global::Terminal.Printer.Printed);
            var sale = app.State.Orders.Single(o => o.Kind == "POSSale");
            Assert.Equal((45.50m, "Credit Card"), (sale.Amount, (string)sale.Details["PaymentType"]));
            Assert.Equal(1045.50m, Merchant(app).Balance);
        }

        [Fact]
        public void MobileMoneySaleIsChargedThroughPayNowSyncOnceTheCustomerPays()
        {
            global::Terminal.Printer.Clear();
            using var app = OpenPos();
            app.Click("LIBRARY");
            Pick(app, "Coffee");
            PayByMobileMoney(app);
            Assert.True(app.Shows("The customer did not approve the mobile money payment."));
            Assert.Empty(app.State.Orders);
            Assert.Empty(global::Terminal.Printer.Printed);

            app.State.Gateways.MobileMoneyPaid = true;
            app.Phone.Click(app.Named<Button>("btnOk"));
            PayByMobileMoney(app);
            var sale = app.State.Orders.Single(o => o.Kind == "POSSale");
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
            app.Phone.Type(app.Named<Entry>("txtPhoneNumber"), "0821234567");
            app.Click(R.@continue);
            var request = app.State.Notifications.Single(n => n.PaymentRequestType == "SelraRiaGateway");
            Assert.Equal((45.50m, "1001", "Pending"), (request.Amount, request.PayerUserId, request.Status));

            app.Phone.PassTime(TimeSpan.FromSeconds(3));
            Assert.IsType<MaxiPay>(app.Page);
            Assert.Empty(global::Terminal.Printer.Printed);

            PayerAnswers(app, "thandi@example.com", request.NotificationID, "Approved");
            app.Phone.PassTime(TimeSpan.FromSeconds(3));
            Assert.IsType<SalesPage>(app.Page);
            Assert.Contains("Type: SelraRia", global::Terminal.Printer.Printed);
            Assert.Equal(1045.50m, Merchant(app).Balance);
            Assert.Equal(2454.50m, app.State.FindUserByEmail("thandi@example.com").Balance);
        }

        /// <summary>The merchant signs in and opens More → POS.</summary>
        static AppSession OpenPos()
        {
            var app = AppSession.Start(("DeviceKey", "DK-MERCHANT-POS"));
            app.LogIn("merchant@example.com", "5555");
            OpenMore(app);
            app.Click("POS");
            app.Phone.WaitFor(() => app.Page is SalesPage);
            return app;
        }

        static void OpenMore(AppSession app)
        {
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-arrow-dropup-circle"));
        }

        static void Key(AppSession app, string digits)
        {
            foreach (char digit in digits)
            {
                app.Click(digit.ToString());
            }
        }

        static void AddKeypadAmount(AppSession app, string description)
        {
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "fas-plus-circle"));
            app.Phone.Type(app.Named<Entry>("txtProduct"), description);
            app.Click(R.@continue);
        }

        static void Pick(AppSession app, string title)
        {
            var list = app.Phone.FindAll<ListView>().Single();
            app.Phone.Pick(list, list.ItemsSource.Cast<Views.ListItems>().Single(i => i.Title == title));
        }

        static Button ChargeButton(AppSession app) => app.Phone.FindAll<Button>().Single(b => b.Text.StartsWith("Charge", StringComparison.Ordinal));

        static void Pay(AppSession app, string option)
        {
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
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["RequestData"] = "{\"NotificationID\":\"" + notificationId + "\",\"Status\":\"" + status + "\"}",
                ["UserToken"] = app.State.FindUserByEmail(payer).Token
            });
            var reply = client.PostAsync(app.Api.Url + "AppTransactions/ConfirmPaymentRequest", form).Result.Content.ReadAsStringAsync().Result;
            Assert.Contains("\"success\"", reply);
        }
    }
}
