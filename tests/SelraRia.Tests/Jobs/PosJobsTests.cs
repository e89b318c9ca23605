using System;
using System.Linq;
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
    }
}
