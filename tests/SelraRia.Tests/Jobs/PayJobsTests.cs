/*
 * End-to-end tests of every pay option, each one run from Thandi's wallet: Thandi signs her in,
 * with an optional change to her account applied first; OpenPayPage walks the menus to the pay
 * page for an option and a country; Keys types the amount; and PickRow and Rows work on the first
 * list on screen. Every test then checks the amounts shown, the success popup through Succeeded,
 * and the balances, transactions and saved accounts in the session State. Succeeded waits until
 * the page it returns to is open and the phone is idle, so any later balance check sees the
 * reloaded profile.
 */
using System.Linq;
using SelraRia.Resx;
using Xamarin.Forms;
using Xunit;

namespace SelraRia.Tests.Jobs
{
    public class PayJobsTests
    {
        [Fact]
        public void PayAFriendFromTheWallet()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var sipho = app.State.FindUserByEmail("sipho@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.PaySelraRiaUser, "South Africa");
            // 0.07 × 100 is 7.000000000000001 in doubles: each digit must still land in the cents.
            Keys(app, "7500");
            // SelraRiatoSelraRiaTransfer: 1 % of what is deducted, at least 1.00, same currency.
            Assert.True(app.Shows("75.00"));
            // 75.00 is keyed; 1 % of the amount deducted is under 1.00, so the minimum fee of 1.00
            // applies and 76.00 is deducted.
            Assert.True(app.Shows("76.00"));
            Assert.True(app.Shows(AppResources.AmountFees + ": 1.00 (maxiRand)"));
            app.Click(AppResources.@continue);
            PickRow(app, sipho.DisplayName);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Lunch");
            app.Click(AppResources.@continue);

            // The profile reloaded after OK shows 2,500.00 − 76.00 = 2,424.00, and Sipho receives
            // exactly the keyed 75.00.
            Succeeded(app, AppResources.ABeneficiaryMailHasBeenSent);
            Assert.Equal(2500m - 76m, thandi.Balance);
            Assert.True(app.Shows("2,424.00"));
            Assert.Equal(500m + 75m, sipho.Balance);
            Assert.Equal("Lunch", app.State.TransactionsOf(sipho).Last().Reference);
        }

        [Fact]
        public void PayANewFriendFoundByNumber_AnAmountOverTheLimitIsCappedAndTheReferenceIsRequired()
        {
            using var app = Thandi(u =>
            {
                // With no friends saved, the payee has to be found by phone number through
                // NewFriend.
                u.Friends.Clear();
                u.Balance = 8000m;
            });
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var sipho = app.State.FindUserByEmail("sipho@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.PaySelraRiaUser, "South Africa");
            // "900000" keys 9,000.00, above both the cap and a 2,500 balance, so the balance is
            // raised to 8,000 to leave room for the capped payment.
            Keys(app, "900000");
            // The fees table caps a rand payment to a user at MaximumSAmt 5000.
            Assert.True(app.Shows("5,000.00"));
            app.Click(AppResources.@continue);
            app.Click(AppResources.NewFriend);
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0729876543");
            app.Click(AppResources.@continue);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            Assert.True(app.Shows(sipho.DisplayName + " : " + sipho.PhoneNumber));

            // Continuing with an empty reference opens the error popup, and nothing is charged
            // yet.
            app.Click(AppResources.@continue);
            Assert.IsType<Views.ErrorMessagePopup>(app.Page);
            Assert.True(app.Shows(AppResources.PaymentReferenceIsRequired));
            Assert.Equal(8000m, thandi.Balance);
            app.Click(AppResources.Ok);

            app.Phone.Type(app.Named<Entry>("txtReference"), "Rent");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.ABeneficiaryMailHasBeenSent);
            Assert.Equal(500m + 5000m, sipho.Balance);
            // The 1 % fee is taken from what is deducted, so the deduction is 5,000 / 0.99 =
            // 5,050.505…, rounded to 5,050.51.
            Assert.Equal(8000m - 5050.51m, thandi.Balance);
            // A payee found by number is added to the payer's friends once the payment succeeds.
            Assert.Contains(sipho.Id, thandi.Friends);
        }

        [Fact]
        public void PayAMerchantAndDonateToAnNgo()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var merchant = app.State.FindUserByEmail("merchant@example.com");
            var ngo = app.State.FindUserByEmail("ngo@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.PayCompany, "South Africa");
            Keys(app, "20000");
            app.Click(AppResources.@continue);
            // Companies of the chosen country and type only: not the NGO, not the Congolese shop.
            Assert.Equal(new[] { merchant.DisplayName }, Rows(app));
            PickRow(app, merchant.DisplayName);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Table 4");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.ABeneficiaryMailHasBeenSent);
            // A merchant payment is charged 1.5 % of what is deducted.
            Assert.Equal(2500m - 203.05m, thandi.Balance);
            Assert.Equal(1000m + 200m, merchant.Balance);

            OpenPayPage(app, AppResources.MyWallet, AppResources.NGOorChurch, "South Africa");
            Keys(app, "5000");
            app.Click(AppResources.@continue);
            // The NGO option lists only the NGO, just as the company option listed only the
            // merchant.
            Assert.Equal(new[] { ngo.DisplayName }, Rows(app));
            PickRow(app, ngo.DisplayName);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Gift");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.ABeneficiaryMailHasBeenSent);
            // A donation is not charged.
            Assert.Equal(2500m - 203.05m - 50m, thandi.Balance);
            Assert.Equal(50m, ngo.Balance);
            Assert.Equal("Gift", app.State.TransactionsOf(ngo).Last().Reference);
        }

        [Fact]
        public void SendToANewSelraRiaCard_AWrongCardIdShowsItsMessage()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var card = app.State.Cards.Single(c => c.CardID == "700200");

            OpenPayPage(app, AppResources.MyWallet, AppResources.SelraRiaCard, "South Africa");
            // 10.00 is keyed; the card receives that 10.00 (20 → 30), while 195.19 is what leaves
            // the rand wallet.
            Keys(app, "1000");
            // A card receives in USD, at the plain rand-to-dollar rate.
            Assert.True(app.Shows(AppResources.TheyReceive + " (USD)"));
            Assert.True(app.Shows("195.19"));
            app.Click(AppResources.@continue);
            app.Click("New Card");
            app.Phone.Type(app.Named<Entry>("txtCardNumber"), "4035 0000 0000 5678");
            app.Phone.Type(app.Named<Entry>("txtCardID"), "700999");
            // An unknown card ID stops on the error popup; fixing the same field and continuing
            // goes on from the same page.
            app.Click(AppResources.@continue);
            Assert.IsType<Views.ErrorMessagePopup>(app.Page);
            Assert.True(app.Shows("Card not found."));
            app.Click(AppResources.Ok);

            app.Phone.Type(app.Named<Entry>("txtCardID"), "700200");
            app.Click(AppResources.@continue);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            app.Click(AppResources.@continue);
            // A card transfer succeeds with the immediate-notification message, unlike the bank
            // and mobile money transfers, which show the five-hour one.
            Succeeded(app, AppResources.imediatenotification);
            Assert.Equal(2500m - 195.19m, thandi.Balance);
            Assert.Equal(20m + 10m, card.Balance);
            // SendMoney Type 3: the card is kept among the user's saved SelraRia cards.
            Assert.Equal("SelraRia Card", app.State.TransactionsOf(thandi).Last().BankName);
            Assert.Contains(thandi.SelraRiaCards, c => c.CardNumber.EndsWith("| 700200"));
        }

        [Fact]
        public void SendToASavedBankAccount()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.InBankAcc, "South Africa");
            Keys(app, "10000");
            app.Click(AppResources.@continue);
            // With saved accounts the list shows them by holder name, so a saved account is picked
            // directly with no new details.
            PickRow(app, "T Mokoena");
            Assert.IsType<Views.SummaryPopup>(app.Page);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Rent");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.fivehournotification);
            var t = app.State.TransactionsOf(thandi).Last();
            Assert.Equal(("Bank transfer to T Mokoena", "62000000001", "Pending"), (t.Description, t.RecipientNumber, t.OrderStatus));
            // 100.00 is keyed; the transaction records −105.00 (amount sent plus a 5.00 fee), and
            // the order stays pending.
            Assert.Equal((-105m, 5m, 100m), (t.Amount, t.Fee, t.AmountToSend));
            Assert.Equal(2395m, thandi.Balance);
        }

        /// <summary>With no saved account, a listed bank and the new account's details, whose checks show their messages.</summary>
        [Fact]
        public void SendToANewBankAccount_ItsChecksShowTheirMessages()
        {
            // With the saved accounts cleared, the list that follows the amount shows banks
            // instead of accounts.
            using var app = Thandi(u => u.BankAccounts.Clear());
            var thandi = app.State.FindUserByEmail("thandi@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.InBankAcc, "South Africa");
            Keys(app, "10000");
            app.Click(AppResources.@continue);
            PickRow(app, "Standard Bank");
            app.Phone.Type(app.Named<Entry>("txtAccountName"), "L Dube");
            // A holder name without an account number shows its message; after OK the form keeps
            // the name, so only the number is added.
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(AppResources.AnAccountNumberIsRequired));
            app.Click(AppResources.Ok);
            app.Phone.Type(app.Named<Entry>("txtAccountNumber"), "1234567890");
            app.Click(AppResources.@continue);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            app.Phone.Type(app.Named<Entry>("txtReference"), "Loan");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.fivehournotification);
            Assert.Equal(("Bank transfer to L Dube", "Standard Bank"), (app.State.TransactionsOf(thandi).Last().Description, app.State.TransactionsOf(thandi).Last().BankName));
            // The new account is saved with the user's bank accounts after the transfer.
            Assert.Contains(thandi.BankAccounts, b => b.AccountNumber == "1234567890");
        }

        /// <summary>A new number at an operator of the sender's country, sent as mobile money.</summary>
        [Fact]
        public void SendToANewMobileMoneyNumber()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.eWallet, "South Africa");
            Keys(app, "10000");
            app.Click(AppResources.@continue);
            // Here saved accounts exist, so "New Account" must be clicked before the operator list
            // appears.
            app.Click("New Account");
            PickRow(app, "MTN MoMo");
            app.Phone.Type(app.Named<Entry>("txtAccountName"), "S Nkosi");
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0831234567");
            app.Click(AppResources.@continue);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            // The amount to pay is read from the summary, so the balance check holds whatever fee
            // the summary shows.
            var pay = decimal.Parse(app.Named<Label>("lblYouPay").Text);
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.fivehournotification);
            var t = app.State.TransactionsOf(thandi).Last();
            Assert.Equal(("Mobile money to S Nkosi", "0831234567", "MTN MoMo"), (t.Description, t.RecipientNumber, t.BankName));
            Assert.Equal(2500m - pay, thandi.Balance);
        }

        /// <summary>A new account at a bank in DR Congo, whose holder name is asked for first.</summary>
        [Fact]
        public void SendToANewBankAccountInAnotherCountry_AMissingHolderNameShowsItsMessage()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");

            OpenPayPage(app, AppResources.MyWallet, AppResources.InBankAcc, "DR Congo");
            Keys(app, "5000");
            app.Click(AppResources.@continue);
            app.Click(AppResources.NewAccount);
            PickRow(app, "Rawbank");
            // Continuing with neither name nor number asks for the holder name first.
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(AppResources.AnAccountHolderNumberIsRequired));
            app.Click(AppResources.Ok);
            app.Phone.Type(app.Named<Entry>("txtAccountName"), "M Ilunga");
            app.Phone.Type(app.Named<Entry>("txtAccountNumber"), "0501234567");
            app.Click(AppResources.@continue);
            Assert.IsType<Views.SummaryPopup>(app.Page);
            var pay = decimal.Parse(app.Named<Label>("lblYouPay").Text);
            app.Phone.Type(app.Named<Entry>("txtReference"), "School fees");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.fivehournotification);
            var t = app.State.TransactionsOf(thandi).Last();
            // "5000" keys 50.00, which is recorded as the amount to send; the fee-inclusive total
            // is taken from the summary label.
            Assert.Equal(("Bank transfer to M Ilunga", "Rawbank", 50m), (t.Description, t.BankName, t.AmountToSend));
            Assert.Equal(2500m - pay, thandi.Balance);
        }

        [Fact]
        public void MyQrCodeShowsAndAScannedCodeOpensThePayPageForThatUser()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var sipho = app.State.FindUserByEmail("sipho@example.com");

            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().Single(i => i.Icon == "fas-qrcode"));
            Assert.IsType<Views.QRCodePage>(app.Page);
            Assert.True(app.Shows(thandi.DisplayName) && app.Shows(thandi.Email) && app.Shows(thandi.PhoneNumber));
            var myCode = app.Named<Image>("imgUser");
            Assert.True(myCode.IsVisible);
            // The user's own code is an image loaded from the API's QR address for the user's Id.
            Assert.Equal(app.Api.Url + "QR/" + thandi.Id, ((UriImageSource)myCode.Source).Uri.ToString());

            // The camera reads Sipho's code.
            string siphosCode;
            using (var web = new System.Net.Http.HttpClient())
            {
                // The code text is fetched the way the camera would read it; .Result blocks until
                // the response has arrived.
                siphosCode = web.GetStringAsync(app.Api.Url + "QR/" + sipho.Id).Result;
            }
            app.Phone.Tap(app.Phone.FindAll<Xamarin.Forms.Tabs.SimpleTab>().Single(t => t.Text == AppResources.ScanQRCode));
            // Scanning the code opens the friend's view on the QR page, named by the label checked
            // next.
            app.Phone.Run(() => ZXing.Net.Mobile.Forms.ZXingScannerPage.Last.Scan(siphosCode));
            Assert.IsType<Views.QRCodePage>(app.Page);
            Assert.Equal(sipho.DisplayName, app.Named<Label>("lblUsernameFriend").Text);

            app.Click(AppResources.PayUser);
            app.Click(AppResources.MyWallet);
            Assert.IsType<SendMoneyViews.PayPage>(app.Page);
            // The pay page opens already aimed at a user in South Africa, so no option or country
            // is picked.
            Assert.True(app.Shows(AppResources.ToUserin + "South Africa"));
            Keys(app, "3000");
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(sipho.DisplayName + " : " + sipho.PhoneNumber));
            app.Phone.Type(app.Named<Entry>("txtReference"), "Taxi");
            app.Click(AppResources.@continue);
            // After paying from the QR flow, OK returns to the QR page and not to the landing
            // page.
            Succeeded<Views.QRCodePage>(app, AppResources.ABeneficiaryMailHasBeenSent);
            // 30.00 is keyed; the minimum fee of 1.00 applies, so 31.00 is deducted.
            Assert.Equal(2500m - 31m, thandi.Balance);
            Assert.Equal(500m + 30m, sipho.Balance);
        }

        [Fact]
        public void ThePayPagesScanOptionPaysTheAccountScanned()
        {
            using var app = Thandi();
            var thandi = app.State.FindUserByEmail("thandi@example.com");
            var merchant = app.State.FindUserByEmail("merchant@example.com");

            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().Single(i => i.Icon == "ion-ios-add-circle"));
            app.Click(AppResources.SendOrPay);
            app.Click(AppResources.Payment);
            app.Click(AppResources.MyWallet);
            // The scanner result is set before the scan is clicked, so the scan returns the
            // merchant's phone number.
            ZXing.Mobile.MobileBarcodeScanner.NextText = merchant.PhoneNumber;
            app.Click(AppResources.ScanQRCode);
            // The scanned account's UserType makes it a merchant payment.
            Assert.IsType<SendMoneyViews.PayPage>(app.Page);
            Assert.True(app.Shows(AppResources.ToMerchantin + "South Africa"));
            Keys(app, "1000");
            app.Click(AppResources.@continue);
            Assert.True(app.Shows(merchant.DisplayName + " : " + merchant.PhoneNumber));
            app.Phone.Type(app.Named<Entry>("txtReference"), "Coffee");
            app.Click(AppResources.@continue);
            Succeeded(app, AppResources.ABeneficiaryMailHasBeenSent);
            // 10.00 is keyed; 12.00 is deducted, so the fee here is 2.00, and the merchant
            // receives 10.00.
            Assert.Equal(2500m - 12m, thandi.Balance);
            Assert.Equal(1000m + 10m, merchant.Balance);
        }

        /// <summary>Signs Thandi in on her phone; <paramref name="before"/> changes her account first.</summary>
        private static AppSession Thandi(System.Action<WalletApi.User> before = null)
        {
            var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            // The change runs before sign-in, so the profile loaded at sign-in already reflects
            // it.
            before?.Invoke(app.State.FindUserByEmail("thandi@example.com"));
            app.LogIn("thandi@example.com", "1234");
            return app;
        }

        /// <summary>Landing page → Pay → Send or pay → Payment, then the account, the pay option and the country.</summary>
        private static void OpenPayPage(AppSession app, string account, string option, string country)
        {
            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().Single(i => i.Icon == "ion-ios-add-circle"));
            app.Click(AppResources.SendOrPay);
            app.Click(AppResources.Payment);
            app.Click(account);
            app.Click(option);
            // The country is the row with that title in the first list on screen, which throws if
            // no row matches.
            PickRow(app, country);
            Assert.IsType<SendMoneyViews.PayPage>(app.Page);
        }

        /// <summary>The success message shows; OK leads back to the landing page, which reloads the profile.</summary>
        private static void Succeeded(AppSession app, string message) => Succeeded<Views.LandingPage>(app, message);

        /// <summary>The success message shows; OK leaves the pay page for the page that opened it.</summary>
        private static void Succeeded<TBack>(AppSession app, string message) where TBack : Page
        {
            Assert.IsType<Views.SuccessMessagePopup>(app.Page);
            Assert.True(app.Shows(message));
            app.Click(AppResources.Ok);
            // WaitIdle after the page check lets the profile reload finish before any balance or
            // text is checked.
            app.Phone.WaitFor(() => app.Page is TBack);
            app.Phone.WaitIdle();
        }

        private static void Keys(AppSession app, string digits)
        {
            // Each character is clicked as the button whose text is that digit, so only digits may
            // be passed.
            foreach (char digit in digits)
            {
                app.Click(digit.ToString());
            }
        }

        private static string[] Rows(AppSession app)
        {
            // Only the first ListView found is read; its rows must all be ListItems.
            return app.Phone.FindAll<ListView>().First().ItemsSource.Cast<Views.ListItems>().Select(i => i.Title).ToArray();
        }

        private static void PickRow(AppSession app, string title)
        {
            var list = app.Phone.FindAll<ListView>().First();
            // First takes the earliest row with that title and throws when none has it.
            app.Phone.Pick(list, list.ItemsSource.Cast<Views.ListItems>().First(i => i.Title == title));
        }
    }
}
