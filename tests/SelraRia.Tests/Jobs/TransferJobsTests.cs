/*
 * Exercises transfers abroad, moves between the wallet and its linked card, and the payment and
 * transfer history screens, driving the phone UI and then reading AppSession.State. A transfer
 * picks country, service and payer rows, takes an amount in the receiving currency, then
 * beneficiary details, the wallet as source, and a reference. The amount taken is that figure
 * converted at the sender's rate and grossed up by the payer's fee. Transfer records keep their
 * amounts as strings, while transactions keep decimals, so the two are asserted differently.
 * Helpers find controls by name or placeholder, and Rows flattens a history list into each cell's
 * text and status colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Phone;
using Plugin.Iconize;
using SelraRia.Resx;
using WalletApi;
using Xamarin.Forms;
using Xunit;

namespace SelraRia.Tests.Jobs
{
    /// <summary>
    /// Send money abroad, wallet to card, card to wallet, and the payment and transfer histories.
    /// Seed rates: USD→KES 129, ZAR→USD 0.054, so a rand sender's rate to shillings is 129 × 0.054 = 6.966.
    /// </summary>
    public class TransferJobsTests
    {
        /// <summary>
        /// Status icon colours: Navy for pending rows and Red for failed or declined ones.
        /// Completed rows are checked against Color.Green.
        /// </summary>
        private static readonly Color Navy = Color.FromHex("#272E58");
        private static readonly Color Red = Color.FromHex("#911A1E");

        [Fact]
        public void TransferToANewBeneficiaryIsRecordedWithTheRateAndFeeTheAppComputes()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            // Changes the shared state under its Sync lock, and does so before login so the app
            // reads the changed value.
            lock (app.State.Sync)
            {
                // With this country flag set to False, the transfer list popup still opens below.
                app.State.Country("2")["EnableMoneyTransfer"] = "False";
            }
            app.LogIn("thandi@example.com", "1234");
            OpenSendMenu(app, AppResources.MoneyTransfer);
            Assert.IsType<SendMoneyViews.SendMoneyBenListPopup>(app.Page);
            app.Click(AppResources.NewAccount);

            // Country rows come first, then services, then payers. Each pick replaces the list's
            // items.
            Assert.Equal(new[] { "South Africa", "Kenya" }, Titles(app));
            PickRow(app, "Kenya");
            Assert.Equal(new[] { "BankAccount", "MobileWallet" }, Titles(app));
            PickRow(app, "MobileWallet");
            Assert.Equal(new[] { "M-Pesa Kenya" }, Titles(app));
            PickRow(app, "M-Pesa Kenya");

            Assert.IsType<SendMoneyViews.SendMoneyPage>(app.Page);
            Assert.True(app.Shows(AppResources.TheyReceive + " (KES)"));
            // 6.966 is shown rounded to two places.
            Assert.True(app.Shows(AppResources.ExchRate + ": 6.97"));
            app.Click("200");
            // 200 KES / 6.966 = 28.71 ZAR, grossed up by the payer's 3 %: 29.60 taken, 0.89 fee.
            Assert.True(app.Shows("29.60"));
            Assert.True(app.Shows(AppResources.AmountFees + ": 0.89"));

            app.Click(AppResources.@continue);
            Assert.IsType<SendMoneyViews.SendMoneyBenPopup>(app.Page);
            app.Click(AppResources.@continue);
            // Continuing with an empty beneficiary form shows only the message and its OK button.
            Assert.Equal(new[] { AppResources.Provideallthedetails, "OK" }, PhoneHost.VisibleTexts(app.Page));
            app.Click("OK");
            Fill(app, AppResources.FirstName, "Achieng");
            Fill(app, AppResources.LastName, "Otieno");
            Fill(app, AppResources.EmailAddress, "achieng@example.com");
            Fill(app, AppResources.PhoneNumber, "254722000111");
            app.Click(AppResources.@continue);

            // Picks the wallet as the source of funds, which leads to the summary.
            app.Click(AppResources.MyWallet);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            Assert.True(app.Shows("M-Pesa Kenya : Achieng Otieno"));
            app.Phone.Type(app.Named<Entry>("txtReference"), "School fees");
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(AppResources.SendMoneySpeed + "Instant"));

            var sent = app.State.MoneyTransfers.Last();
            // Transfer fields are strings and amounts are formatted with two decimals.
            Assert.Equal(("Achieng", "Otieno", "254722000111", "101", "MobileWallet"),
                (sent.beneficiary_firstname, sent.beneficiary_lastname, sent.beneficiary_msisdn, sent.payer_id, sent.service_name));
            Assert.Equal(("200.00", "KES", "29.60", "ZAR", "0.89"), (sent.received_amount, sent.received_currency, sent.sent_amount, sent.sent_currency, sent.fee));
            // 2500 - 29.60 = 2470.40.
            Assert.Equal(2470.40m, app.State.FindUserByEmail("thandi@example.com").Balance);
            app.Click("OK");
            Assert.IsType<Views.LandingPage>(app.Page);
            // The expected text is formatted with N2 in the current culture, the same way the
            // landing page shows it.
            Assert.True(app.Shows(2470.40m.ToString("N2")));
        }

        [Fact]
        public void TransferToASavedBeneficiaryUsesTheRateThroughDollars()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenSendMenu(app, AppResources.MoneyTransfer);
            // A saved beneficiary row goes straight to the amount page, skipping the country,
            // service and payer lists.
            PickRow(app, "Wanjiru Kamau");

            Assert.True(app.Shows(AppResources.SendTo + "Wanjiru" + AppResources.InLocation + "Kenya"));
            Assert.True(app.Shows(AppResources.TheyReceive + " (KES)"));
            app.Click("100");
            // 100 KES / 6.966 / 0.97 = 14.80 ZAR taken, 0.44 fee (not 100 / 129, a dollar figure).
            Assert.True(app.Shows("14.80"));
            app.Click(AppResources.@continue);
            app.Click(AppResources.MyWallet);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Rent");
            app.Click(AppResources.@continue);

            var sent = app.State.MoneyTransfers.Last();
            Assert.Equal(("Wanjiru", "101", "100.00", "14.80", "0.44"), (sent.beneficiary_firstname, sent.payer_id, sent.received_amount, sent.sent_amount, sent.fee));
            // 2500 - 14.80 = 2485.20.
            Assert.Equal(2485.20m, app.State.FindUserByEmail("thandi@example.com").Balance);
        }

        [Fact]
        public void TransferToDrCongoIsPaidInDollarsAtTheRandDollarRate()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenSendMenu(app, AppResources.MoneyTransfer);
            app.Click(AppResources.NewAccount);
            PickRow(app, "DR Congo");
            PickRow(app, "MobileWallet");
            PickRow(app, "Orange Money RDC");

            Assert.True(app.Shows(AppResources.TheyReceive + " (USD)"));
            // A dollar payout takes the ZAR→USD rate alone (0.054), not chained through it a second time.
            Assert.True(app.Shows(AppResources.ExchRate + ": 0.05"));
            app.Click("100");
            app.Click(AppResources.@continue);
            Fill(app, AppResources.FirstName, "Mbuyi");
            Fill(app, AppResources.LastName, "Kabila");
            Fill(app, AppResources.EmailAddress, "mbuyi@example.com");
            Fill(app, AppResources.PhoneNumber, "243815550199");
            app.Click(AppResources.@continue);
            app.Click(AppResources.MyWallet);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Family");
            app.Click(AppResources.@continue);

            var sent = app.State.MoneyTransfers.Last();
            Assert.Equal(("USD", "100.00"), (sent.received_currency, sent.received_amount));
            // The transaction stores the rounded 0.05, not 0.054.
            Assert.Equal(0.05m, app.State.TransactionsOf(app.State.FindUserByEmail("thandi@example.com")).Last().ExchangeRate);
        }

        [Fact]
        public void BankBeneficiaryInKenyaNeedsAnAccountNumber()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenSendMenu(app, AppResources.MoneyTransfer);
            app.Click(AppResources.NewAccount);
            PickRow(app, "Kenya");
            PickRow(app, "BankAccount");
            PickRow(app, "Equity Bank Kenya");
            app.Click("500");
            app.Click(AppResources.@continue);
            Fill(app, AppResources.FirstName, "Otieno");
            Fill(app, AppResources.LastName, "Odhiambo");
            Fill(app, AppResources.EmailAddress, "otieno@example.com");
            Fill(app, AppResources.PhoneNumber, "254733000222");
            app.Click(AppResources.@continue);
            // The bank service also needs an account number, so continue stops here with the
            // details message.
            Assert.True(app.Shows(AppResources.Provideallthedetails));
            app.Click("OK");
            // Only the one transfer already in the state is present; the refused attempt added
            // none.
            Assert.Single(app.State.MoneyTransfers);

            Fill(app, AppResources.BankAccountNumber, "0123456789");
            app.Click(AppResources.@continue);
            app.Click(AppResources.MyWallet);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Stock");
            app.Click(AppResources.@continue);

            var sent = app.State.MoneyTransfers.Last();
            // Once the account number is filled, the transfer is recorded against the bank service
            // with a confirmed status.
            Assert.Equal(("BankAccount", "0123456789", "102", "CONFIRMED"), (sent.service_name, sent.credit_party_identifier_account, sent.payer_id, sent.status_message));
        }

        [Fact]
        public void WalletToCardAndBackMovesTheMoneyBetweenWalletAndCard()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var card = app.State.CardOf(thandi);

            OpenPayMenu(app);
            app.Click("Wallet to card");
            Assert.IsType<SendMoneyViews.WalletToCard>(app.Page);
            app.Click("100");
            app.Click(AppResources.@continue);
            // The quote is read from the summary rather than computed, so the test holds for
            // whatever fee the app applies.
            var taken = decimal.Parse(Summary(app, "lblYouPay"));
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(AppResources.fivehournotification));
            Assert.Equal((2500m - taken, 250m), (thandi.Balance, card.Balance));
            app.Click("OK");

            OpenPayMenu(app);
            app.Click("Card to wallet");
            Assert.IsType<SendMoneyViews.CardToWallet>(app.Page);
            app.Click("50");
            app.Click(AppResources.@continue);
            var fromCard = decimal.Parse(Summary(app, "lblYouPay"));
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(AppResources.ABeneficiaryMailHasBeenSent));
            // Card to wallet adds 50 to the wallet, and the card drops by the quoted amount.
            Assert.Equal((2550m - taken, 250m - fromCard), (thandi.Balance, card.Balance));

            // A dollar user's card-to-wallet quote uses the dollar-to-dollar rate of one.
            var jean = app.State.FindUserByEmail("jean@example.com");
            var jeanCard = app.State.Cards.Single(c => c.CardID == "700200");
            (jean.CardID, jeanCard.LinkedUserId) = (jeanCard.CardID, jean.Id);
            // A second phone on the same state, so the card linked above is visible to it.
            app.StartPhone(("DeviceKey", "DK-JEAN-PHONE"));
            app.LogIn("jean@example.com", "4321");
            OpenPayMenu(app);
            app.Click("Card to wallet");
            app.Click("50");
            Assert.True(app.Shows(AppResources.ExchRate + ": 1.00"));
        }

        [Fact]
        public void WithoutACardNeitherWayOpens()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-SIPHO-PHONE"));
            app.LogIn("sipho@example.com", "1111");
            // Neither refused way may record a transaction; this count is compared at the end.
            int before = app.State.Transactions.Count;
            foreach (var way in new[] { "Wallet to card", "Card to wallet" })
            {
                OpenPayMenu(app);
                app.Click(way);
                // Without a card, each way shows only the no-card message and OK, then returns to
                // the landing page.
                Assert.Equal(new[] { AppResources.NoCardAvailable, "OK" }, PhoneHost.VisibleTexts(app.Page));
                app.Click("OK");
                Assert.IsType<Views.LandingPage>(app.Page);
            }
            Assert.Equal(before, app.State.Transactions.Count);
        }

        [Fact]
        public void HistoriesListWhatTheApiRecordedInTheirStatusColoursAndFilter()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            var s = app.State;
            lock (s.Sync)
            {
                // Added before login, so the history screens load these rows along with the seeded
                // ones.
                s.Transactions.Add(Payment("T901", "Sipho Dlamini", "Pending", 80m));
                s.Transactions.Add(Payment("T902", "FNB T Mokoena", "Failed", 300m));
                s.MoneyTransfers.Add(Transfer("Amani", "Njoroge", "CONFIRMED"));
                s.MoneyTransfers.Add(Transfer("Baraka", "Mwangi", "DECLINED"));
            }
            app.LogIn("thandi@example.com", "1234");

            OpenSendMenu(app, AppResources.MyPayments);
            Assert.IsType<SendMoneyViews.MyPayHistory>(app.Page);
            var payments = Rows(app);
            // The two payments added above plus one already in the state.
            Assert.Equal(3, payments.Count);
            // Completed rows are green, pending rows navy and failed rows red.
            Assert.Equal(Color.Green, payments.Single(r => r.Texts.Contains("Mama's Kitchen") && r.Texts.Contains("45.50")).Colour);
            Assert.Equal(Navy, payments.Single(r => r.Texts.Contains("Sipho Dlamini") && r.Texts.Contains("80.00")).Colour);
            Assert.Equal(Red, payments.Single(r => r.Texts.Contains("FNB T Mokoena")).Colour);
            // "MAMA" still matches "Mama's Kitchen", so the filter ignores case.
            app.Phone.Type(app.Named<Entry>("txtSearch"), "MAMA");
            Assert.Single(Rows(app), r => r.Texts.Contains("Mama's Kitchen"));
            // Back must land on the landing page before the next menu can be opened.
            Back(app);

            OpenSendMenu(app, AppResources.MyTransfers);
            Assert.IsType<SendMoneyViews.MySendMoneyHistory>(app.Page);
            var transfers = Rows(app);
            // The two transfers added above plus one already in the state.
            Assert.Equal(3, transfers.Count);
            Assert.Equal(Color.Green, transfers.Single(r => r.Texts.Contains("Wanjiru Kamau") && r.Texts.Contains("ZAR 200.00")).Colour);
            Assert.Equal(Navy, transfers.Single(r => r.Texts.Contains("Amani Njoroge")).Colour);
            Assert.Equal(Red, transfers.Single(r => r.Texts.Contains("Baraka Mwangi")).Colour);
            app.Phone.Type(app.Named<Entry>("txtSearch"), "amani");
            // Lower-case "amani" matches, and the row shows payer name and phone number together.
            Assert.Single(Rows(app), r => r.Texts.Contains("Amani Njoroge") && r.Texts.Contains("M-Pesa Kenya 254700000000"));
        }

        /// <summary>
        /// Builds a payment owned by the logged-in user: Amount is negative as a debit while
        /// AmountToSend stays positive, and InPaymentHistory marks it for the payments screen.
        /// </summary>
        private static Txn Payment(string id, string name, string status, decimal amount) => new Txn
        {
            Id = id, UserId = "1001", Amount = -amount, Currency = "ZAR", Description = "Payment to " + name, Kind = "Payment",
            CreatedAt = DateTime.Now, RecipientName = name, RecipientNumber = "27820000000", BankName = "SelraRia", AmountToSend = amount,
            OrderStatus = status, InPaymentHistory = true
        };

        /// <summary>
        /// Builds a transfer whose amounts and date are strings, matching how the transfer records
        /// store them.
        /// </summary>
        private static MoneyTransfer Transfer(string first, string last, string status) => new MoneyTransfer
        {
            MaxiGuid = Guid.NewGuid().ToString(), transection_id = "T9" + first, UserId = "1001", beneficiary_firstname = first, beneficiary_lastname = last,
            beneficiary_msisdn = "254700000000", beneficiary_country_iso_code = "KEN", service_name = "MobileWallet", credit_party_identifier_account = "", IBAN = "",
            payer_id = "101", payer_name = "M-Pesa Kenya", PaymentSpeed = "Instant", status_message = status, sent_amount = "50.00", sent_currency = "ZAR",
            received_amount = "340.00", received_currency = "KES", fee = "1.50", creation_date = WalletState.Date(DateTime.Now)
        };

        private static void OpenPayMenu(AppSession app)
        {
            // Uses First, unlike the Single used in TopUpWithdrawJobsTests, so a second add icon
            // would not fail here.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().First(i => i.Icon == "ion-ios-add-circle"));
        }

        /// <summary>Landing page → pay menu → "Send or pay" → the given choice.</summary>
        private static void OpenSendMenu(AppSession app, string choice)
        {
            OpenPayMenu(app);
            app.Click(AppResources.SendOrPay);
            app.Click(choice);
        }

        private static void Back(AppSession app)
        {
            app.Phone.Tap(app.Phone.FindAll<IconImage>().First(i => i.Icon == "ion-md-arrow-round-back"));
            Assert.IsType<Views.LandingPage>(app.Page);
        }

        /// <summary>
        /// Titles of the rows in the list popup on top, in order.
        /// </summary>
        private static IEnumerable<string> Titles(AppSession app) =>
            app.Named<ListView>("AccountsList").ItemsSource.Cast<Views.ListItems>().Select(i => i.Title);

        private static void PickRow(AppSession app, string title)
        {
            var list = app.Named<ListView>("AccountsList");
            app.Phone.Pick(list, list.ItemsSource.Cast<Views.ListItems>().First(i => i.Title == title));
        }

        private static void Fill(AppSession app, string placeholder, string text)
        {
            // Finds the entry by its placeholder text; if two entries shared a placeholder, only
            // the first would be filled.
            app.Phone.Type(app.Phone.FindAll<Entry>().First(e => e.Placeholder == placeholder), text);
        }

        private static string Summary(AppSession app, string label)
        {
            // Asserts the summary first, so a read on any other page fails clearly.
            Assert.IsType<Views.SummaryPopup>(app.Page);
            return app.Named<Label>(label).Text;
        }

        /// <summary>The history rows shown: their texts and the colour of their status icon.</summary>
        private static List<(string Texts, Color Colour)> Rows(AppSession app) =>
            PhoneHost.Walk(app.Named<ListView>("WalletList"), true).OfType<ViewCell>()
                .Select(c => (string.Join(" | ", PhoneHost.VisibleTexts(c)), PhoneHost.Walk(c, true).OfType<IconImage>().Single().IconColor))
                .ToList();
    }
}
