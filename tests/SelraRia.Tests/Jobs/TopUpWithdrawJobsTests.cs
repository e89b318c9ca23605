/*
 * Drives the wallet app's top-up and withdrawal jobs end to end on the simulated phone, then
 * checks both the screen and the records held in AppSession.State. Each test starts its own
 * logged-in session through LoggedIn, reaches a job through Open, and ends on a message, error or
 * summary popup. Gateway flags on State.Gateways decide whether a top-up payment counts as
 * received, so tests set them before the last continue. The asserted balances all start from 2500:
 * a 100 top-up gives 2600, and a 100 withdrawal with a 10 fee gives 2390. PickRow, Type and
 * Message find controls by their names, so renaming a control breaks every test that uses them.
 */
using System.Linq;
using Plugin.Iconize;
using SelraRia.Views;
using WalletApi;
using Xamarin.Forms;
using Xunit;
using R = SelraRia.Resx.AppResources;

namespace SelraRia.Tests
{
    /// <summary>Top up (J14) and withdraw (J15), from the landing page's money menu, against the API stand-in.</summary>
    public class TopUpWithdrawJobsTests
    {
        /// <summary>
        /// Email of the account every test logs in as; User and LastTxn look the account up again
        /// by it, so it must match the LogIn call.
        /// </summary>
        private const string Thandi = "thandi@example.com";

        /// <summary>
        /// Starts a session on a phone with a DeviceKey setting and logs in. Each test gets a new
        /// session, and its using declaration disposes it at the end of the test.
        /// </summary>
        private static AppSession LoggedIn()
        {
            var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn(Thandi, "1234");
            return app;
        }

        /// <summary>The landing page's "+" menu, then Top up or Withdraw, from the wallet, then the option.</summary>
        private static void Open(AppSession app, string job, string option)
        {
            // Single rather than First makes the test fail if the landing page ever shows more
            // than one add icon, instead of tapping whichever comes first.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-add-circle"));
            // Job, then source wallet, then option: each click needs the popup the previous click
            // opened.
            app.Click(job);
            app.Click(R.MyWallet);
            app.Click(option);
        }

        /// <summary>Taps the row titled <paramref name="title"/> in the list popup on top.</summary>
        private static void PickRow(AppSession app, string title)
        {
            var list = app.Named<ListView>("AccountsList");
            // Matches on the bound item's Title. First throws when no row has that title, so a
            // missing row fails at the pick rather than at a later assert.
            app.Phone.Pick(list, list.ItemsSource.Cast<ListItems>().First(i => i.Title == title));
        }

        private static void Type(AppSession app, string entry, string text) => app.Phone.Type(app.Named<Entry>(entry), text);

        private static string Message(AppSession app) => app.Named<Label>("lblMessage").Text;

        /// <summary>
        /// Looked up again on every call, so balance checks see the value after the most recent
        /// action.
        /// </summary>
        private static User User(AppSession app) => app.State.FindUserByEmail(Thandi);

        /// <summary>
        /// Relies on the job that just finished appending its transaction at the end of the user's
        /// list.
        /// </summary>
        private static Txn LastTxn(AppSession app) => app.State.TransactionsOf(User(app)).Last();

        [Fact]
        public void TopUpWithASavedCardThroughThreeDSecure()
        {
            using var app = LoggedIn();
            Open(app, R.TopUp, R.reloadCreditCardOption);
            app.Click("100");
            app.Click(R.@continue);
            PickRow(app, "**** **** **** 1111");
            Type(app, "txtCVV", "123");
            app.Click(R.@continue);
            Assert.IsType<SummaryPopup>(app.Page);
            // The card gateway is marked paid only once the summary shows, so the steps before it
            // run with it unpaid. Only the final continue depends on it.
            app.State.Gateways.CardReloadPaid = true;
            app.Click(R.@continue);

            Assert.Equal(R.Youraccountisreloaded, Message(app));
            Assert.False(app.LoaderShown);
            // Assert.Single also proves the top-up created exactly one reload record.
            var reload = Assert.Single(app.State.Reloads);
            Assert.Equal(("CreditCard", "Completed", 100m), (reload.Kind, reload.Status, reload.Amount));
            Assert.Equal(2600m, User(app).Balance);
            app.Click(R.Ok);
            Assert.IsType<LandingPage>(app.Page);
            // The landing page shows the new balance with a group separator and two decimals.
            Assert.True(app.Shows("2,600.00"));
        }

        /// <summary>Every other option the options popup offers, each to its end with its gateway paid.</summary>
        [Theory]
        [InlineData("new card", "Card top-up")]
        [InlineData("instant EFT", "Instant EFT top-up")]
        [InlineData("EFT", "EFT top-up")]
        [InlineData("retailer", "Retailer top-up")]
        [InlineData("agent", "Agent top-up")]
        [InlineData("mobile money", "Mobile money top-up")]
        [InlineData("PayPal", "PayPal top-up")]
        public void TopUpByEachOtherOptionReloadsWhenPaid(string option, string recorded)
        {
            using var app = LoggedIn();
            var gateways = app.State.Gateways;
            // Marks every gateway paid at once, so one setup serves every row of the theory.
            gateways.CardReloadPaid = gateways.InstantEftPaid = gateways.DepositPaid = gateways.MobileMoneyPaid = gateways.PayPalPaid = true;
            // This flag is static and shared across sessions, so it is set on every run. It is
            // true for the PayPal row and false for the others, so an approval from an earlier row
            // cannot carry over.
            PayPal.Forms.CrossPayPalManager.NextCheckoutApproved = option == "PayPal";
            TopUpTo100ByOption(app, option);
            app.Click(R.@continue);

            Assert.Equal(R.Youraccountisreloaded, Message(app));
            Assert.Equal(2600m, User(app).Balance);
            // Every row tops up 100, so the recorded description is what tells the options apart.
            Assert.Equal((recorded, 100m), (LastTxn(app).Description, LastTxn(app).Amount));
            if (option == "new card")
            {
                // The card typed in TopUpTo100ByOption is stored on the user, shown masked except
                // for its last four digits.
                Assert.Contains(User(app).CreditCards, c => c.CreditCardDisplay == "**** **** **** 4242");
            }
        }

        /// <summary>A top-up is priced from the fee table: EFT takes 1 %, at least 5 in rand, on top of the amount.</summary>
        [Fact]
        public void ATopUpIsChargedItsFee()
        {
            using var app = LoggedIn();
            app.State.Gateways.DepositPaid = true;
            Open(app, R.TopUp, R.reloadMxCashEFT);
            app.Click("100");
            // 1 % of 100 is 1, which is below the minimum, so the fee shown is 5.00.
            Assert.True(app.Shows(R.AmountFees + ": 5.00"));
            app.Click(R.@continue);
            Assert.IsType<SummaryPopup>(app.Page);
            // The summary total is the 100 plus the 5 fee.
            Assert.True(app.Shows("105.00"));
            app.Click(R.@continue);

            Assert.Equal(R.Youraccountisreloaded, Message(app));
            // Amount and fee are recorded separately, not as one 105 figure.
            Assert.Equal((100m, 5m), (LastTxn(app).Amount, LastTxn(app).Fee));
        }

        /// <summary>No gateway is paid: the app shows the failure and the balance stays.</summary>
        [Theory]
        [InlineData("saved card", "We were unable to process this request.")]
        [InlineData("instant EFT", "We were unable to process this request.")]
        [InlineData("EFT", "No payment has been received for reference")]
        [InlineData("mobile money", "The mobile money payment was not completed.")]
        public void UnpaidTopUpShowsTheFailureAndLeavesTheBalance(string option, string message)
        {
            using var app = LoggedIn();
            // Counts all transactions in the state, not only this user's, so any record the failed
            // job wrote would change the count.
            var before = app.State.Transactions.Count;
            TopUpTo100ByOption(app, option);
            app.Click(R.@continue);

            Assert.IsType<ErrorMessagePopup>(app.Page);
            // StartsWith because the EFT message goes on past this prefix after the word
            // reference.
            Assert.StartsWith(message, Message(app));
            Assert.Equal(2500m, User(app).Balance);
            Assert.Equal(before, app.State.Transactions.Count);
            app.Click(R.Ok);
            // Dismissing the error returns to the top-up page, not to the landing page.
            Assert.IsType<TopupViews.TopUpPage>(app.Page);
        }

        /// <summary>From the options popup to the summary popup, for 100.</summary>
        private static void TopUpTo100ByOption(AppSession app, string option)
        {
            // The first switch opens the option and picks any country row that option asks for. An
            // option not listed opens nothing, and the clicks that follow then fail.
            switch (option)
            {
                case "new card":
                case "saved card":
                    Open(app, R.TopUp, R.reloadCreditCardOption);
                    break;
                case "instant EFT":
                    Open(app, R.TopUp, "Internet Banking");
                    PickRow(app, "South Africa");
                    break;
                case "EFT":
                    Open(app, R.TopUp, R.reloadMxCashEFT);
                    break;
                case "retailer":
                    Open(app, R.TopUp, R.reloadMxCashRetailShop);
                    break;
                case "agent":
                    Open(app, R.TopUp, R.SelraRiaAgent);
                    break;
                case "mobile money":
                    Open(app, R.TopUp, R.reloadMxCashMobileMoney);
                    PickRow(app, "DR Congo");
                    break;
                case "PayPal":
                    Open(app, R.TopUp, "PayPal");
                    break;
            }
            // Every option then takes the same amount button and continue.
            app.Click("100");
            app.Click(R.@continue);
            // Only the card and mobile money options have a further form before the summary; the
            // rest reach it directly.
            switch (option)
            {
                case "saved card":
                    PickRow(app, "**** **** **** 1111");
                    Type(app, "txtCVV", "123");
                    app.Click(R.@continue);
                    break;
                case "new card":
                    // The new-card button leads to the card entry form instead of the saved card
                    // list.
                    app.Click(R.NewFeminin);
                    Type(app, "txtCardNumber", "4000 0000 0000 4242");
                    Type(app, "txtExpiryMonth", "12");
                    Type(app, "txtExpiryYear", "2030");
                    Type(app, "txtCVV", "321");
                    Type(app, "txtCardHolder", "T Mokoena");
                    app.Click(R.@continue);
                    break;
                case "mobile money":
                    PickRow(app, "Orange Money");
                    Type(app, "txtAccountName", "Thandi Mokoena");
                    Type(app, "txtTelephoneNumber", "0811111111");
                    app.Click(R.@continue);
                    break;
            }
            // Every path must end on the summary showing 100.00, so a changed step fails here
            // rather than further on in the calling test.
            Assert.IsType<SummaryPopup>(app.Page);
            Assert.True(app.Shows("100.00"));
        }

        [Fact]
        public void AZeroAmountGoesNoFurther()
        {
            // Two separate sessions, so the withdraw check starts from a fresh landing page and is
            // not affected by the top-up attempt.
            using (var app = LoggedIn())
            {
                Open(app, R.TopUp, R.reloadMxCashEFT);
                // No amount has been chosen, so continue leaves the page in place.
                app.Click(R.@continue);
                Assert.IsType<TopupViews.TopUpPage>(app.Page);
            }
            using (var app = LoggedIn())
            {
                Open(app, "Withdraw", R.InBankAcc);
                app.Click(R.@continue);
                Assert.IsType<WithdrawalViews.WithdrawalPage>(app.Page);
            }
        }

        [Fact]
        public void WithdrawToASavedBankAccount()
        {
            using var app = LoggedIn();
            Open(app, "Withdraw", R.InBankAcc);
            app.Click("100");
            app.Click(R.@continue);
            // The saved account is picked by its holder name, which is its row title.
            PickRow(app, "T Mokoena");
            Type(app, "txtReference", "Rent");
            app.Click(R.@continue);

            Assert.Equal(R.twofourhournotification, Message(app));
            var t = LastTxn(app);
            Assert.Equal(("Withdrawal to FNB", "62000000001", "Rent"), (t.Description, t.RecipientNumber, t.Reference));
            // The amount is negative because money leaves the wallet: 100 sent plus a 10 fee gives
            // -110.
            Assert.Equal((-110m, 10m, 100m), (t.Amount, t.Fee, t.AmountToSend));
            // 2500 - 110 = 2390.
            Assert.Equal(2390m, User(app).Balance);
            app.Click(R.Ok);
            Assert.True(app.Shows("2,390.00"));
        }

        /// <summary>Every other withdrawal option, to the summary and on: recorded, and the balance drops by amount and fee.</summary>
        [Theory]
        [InlineData("agent", "Cash pick-up at agent", 110)]
        [InlineData("new bank account", "Withdrawal to Capitec (CABLZAJJ)", 110)]
        [InlineData("listed bank", "Withdrawal to Standard Bank", 110)]
        [InlineData("mobile money", "Withdrawal to MTN MoMo", 105)]
        [InlineData("SelraRia card", "Withdrawal to SelraRia card 700200", 1871.71)]
        public void WithdrawByEachOtherOption(string option, string recorded, double taken)
        {
            using var app = LoggedIn();
            // Fetched before the withdrawal so its balance can be checked afterwards. The lookup
            // takes the card number and the card id.
            var jean = app.State.FindCard("4035000000005678", "700200");
            // Maps each theory row to its withdraw option. Both bank rows use the bank-account
            // option.
            Open(app, "Withdraw", option == "agent" ? "SelraRia Agent" : option == "mobile money" ? R.eWallet : option == "SelraRia card" ? R.SelraRiaCard : R.InBankAcc);
            app.Click("100");
            app.Click(R.@continue);
            switch (option)
            {
                case "new bank account":
                    app.Click(R.NewAccount);
                    app.Click(R.NewAccount);
                    Type(app, "txtBankName", "Capitec");
                    Type(app, "txtAccountSwift", "CABLZAJJ");
                    Type(app, "txtAccountName", "T Mokoena");
                    Type(app, "txtAccountNumber", "1234567890");
                    app.Click(R.@continue);
                    break;
                case "listed bank":
                    app.Click(R.NewAccount);
                    PickRow(app, "Standard Bank");
                    Type(app, "txtAccountName", "T Mokoena");
                    Type(app, "txtAccountNumber", "1234567890");
                    app.Click(R.@continue);
                    break;
                case "mobile money":
                    app.Click("New Account");
                    PickRow(app, "MTN MoMo");
                    Type(app, "txtAccountName", "Thandi Mokoena");
                    Type(app, "txtTelephoneNumber", "0821234567");
                    app.Click(R.@continue);
                    break;
                case "SelraRia card":
                    app.Click("New Card");
                    Type(app, "txtCardNumber", "4035 0000 0000 5678");
                    Type(app, "txtCardID", "700200");
                    app.Click(R.@continue);
                    break;
            }
            Assert.IsType<SummaryPopup>(app.Page);
            // "listed bank" ends in "bank" and "new bank account" ends in "account", so only the
            // two bank rows type a reference. The agent, mobile money and card rows continue
            // straight from the summary.
            if (option.EndsWith("bank") || option.EndsWith("account"))
            {
                Type(app, "txtReference", "Rent");
            }
            app.Click(R.@continue);

            Assert.Equal(R.twofourhournotification, Message(app));
            var t = LastTxn(app);
            // taken comes in as double because attribute arguments cannot be decimal, so it is
            // cast back here.
            Assert.Equal((recorded, -(decimal)taken), (t.Description, t.Amount));
            // The debit is the fee plus the sent amount: bank 110 = 10 + 100, mobile money 105 = 5
            // + 100. For the card, the 100 is first converted at the recorded rate.
            Assert.Equal(-t.Amount, t.Fee + (option == "SelraRia card" ? 100m * t.ExchangeRate : 100m));
            Assert.Equal(2500m - (decimal)taken, User(app).Balance);
            if (option == "SelraRia card")
            {
                // The recipient card is credited, and the card typed in is saved to the user with
                // its id after a " | " separator.
                Assert.Equal(120m, jean.Balance);
                Assert.Contains(User(app).SelraRiaCards, c => c.CardNumber.EndsWith("| 700200"));
            }
        }

        /// <summary>A cancelled new PayPal account is not taken; an entered one is saved with the withdrawal, and picked from the list the next time.</summary>
        [Fact]
        public void WithdrawToPayPal_ANewAccountThenTheSavedOne()
        {
            using var app = LoggedIn();
            Open(app, "Withdraw", "PayPal");
            app.Click("50");
            app.Click(R.@continue);
            app.Click("New Account");
            // Cancelling the new-account form returns to the PayPal account list, with nothing
            // taken.
            app.Click(R.Cancel);
            Assert.IsType<SendMoneyViews.PayPalAccountListPopup>(app.Page);
            app.Click("New Account");
            Type(app, "txtAccountName", "Thandi Mokoena");
            Type(app, "txtEmail", "thandi.pay@example.com");
            app.Click(R.@continue);
            Assert.IsType<SummaryPopup>(app.Page);
            app.Click(R.@continue);
            Assert.Equal(R.twofourhournotification, Message(app));
            app.Click(R.Ok);

            Open(app, "Withdraw", "PayPal");
            app.Click("50");
            app.Click(R.@continue);
            // On the second withdrawal, the account saved by the first appears as a row titled
            // with its email.
            PickRow(app, "thandi.pay@example.com");
            app.Click(R.@continue);
            Assert.Equal(R.twofourhournotification, Message(app));
            var withdrawals = app.State.TransactionsOf(User(app)).Where(t => t.Description == "Withdrawal to PayPal").ToList();
            Assert.Equal(new[] { "thandi.pay@example.com", "thandi.pay@example.com" }, withdrawals.Select(t => t.RecipientNumber));
            // Withdrawal amounts are negative, so adding their sum to 2500 gives the reduced
            // balance.
            Assert.Equal(2500m + withdrawals.Sum(t => t.Amount), User(app).Balance);
            // Each debit is its fee plus 50 converted at that withdrawal's rate.
            Assert.All(withdrawals, t => Assert.Equal(-t.Amount, t.Fee + 50m * t.ExchangeRate));
        }

        /// <summary>A new bank account's checks, then the summary's reference: each shows its message and nothing is taken.</summary>
        [Fact]
        public void BankWithdrawalChecksShowTheirMessages()
        {
            using var app = LoggedIn();
            var before = app.State.Transactions.Count;
            Open(app, "Withdraw", R.InBankAcc);
            app.Click("100");
            app.Click(R.@continue);
            app.Click(R.NewAccount);
            app.Click(R.NewAccount);
            // Each pass presses continue with the next field still empty, checks the message,
            // dismisses it, then fills that field. The form reports the first missing field, so
            // this order must match the order it checks.
            foreach (var (entry, text, message) in new[]
            {
                ("txtBankName", "Capitec", R.ABankNameIsRequired),
                ("txtAccountSwift", "CABLZAJJ", R.ABranchCodIsRequired),
                ("txtAccountName", "T Mokoena", R.AnAccountHolderNumberIsRequired),
                ("txtAccountNumber", "1234567890", R.AnAccountNumberIsRequired),
            })
            {
                app.Click(R.@continue);
                Assert.Equal(message, Message(app));
                app.Click(R.Ok);
                Type(app, entry, text);
            }
            // All four fields are now filled, so the form moves on to the summary.
            app.Click(R.@continue);
            Assert.IsType<SummaryPopup>(app.Page);
            // No reference has been typed on the summary, so continue is refused.
            app.Click(R.@continue);
            Assert.Equal(R.PaymentReferenceIsRequired, Message(app));
            app.Click(R.Ok);

            Assert.IsType<SummaryPopup>(app.Page);
            // Neither refused step recorded a transaction or changed the balance.
            Assert.Equal(before, app.State.Transactions.Count);
            Assert.Equal(2500m, User(app).Balance);
        }
    }
}
