/*
 * Covers the customer's product purchases and card services in the app on a phone: airtime, TV
 * subscriptions, card orders, card linking and unlinking, and the merchant's card application from
 * the POS menu. Each test starts an AppSession with a stored device key, signs in, and walks the
 * menus with the small helpers at the top. It then checks the outcome in the API's state: recorded
 * orders, balances and card links. Reads and writes of user records go through a lock on
 * State.Sync, the same object the API state exposes for this. Amounts checked on screen are
 * formatted by Money, so they follow the current culture.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Plugin.Iconize;
using SelraRia.Views;
using WalletApi;
using Xamarin.Forms;
using Xunit;
using R = SelraRia.Resx.AppResources;

namespace SelraRia.Tests.Jobs
{
    public class ProductJobsTests
    {
        /// <summary>
        /// An optional balance is written into the API's state before sign-in, so the landing page
        /// already shows it.
        /// </summary>
        static AppSession LoggedIn(string deviceKey, string email, string pin, decimal? balance = null)
        {
            var app = AppSession.Start(("DeviceKey", deviceKey));
            if (balance != null)
            {
                // The lock on State.Sync keeps this write from overlapping other work on the
                // shared state.
                lock (app.State.Sync)
                {
                    app.State.FindUserByEmail(email).Balance = balance.Value;
                }
            }
            app.LogIn(email, pin);
            return app;
        }

        /// <summary>
        /// Signs in the default customer, whose balance is 2500 unless another one is given.
        /// </summary>
        static AppSession Thandi(decimal? balance = null) => LoggedIn("DK-THANDI-PHONE", "thandi@example.com", "1234", balance);

        static User UserOf(AppSession app, string email)
        {
            lock (app.State.Sync)
            {
                return app.State.FindUserByEmail(email);
            }
        }

        /// <summary>The landing page's More button, then an entry of its menu.</summary>
        static void More(AppSession app, string option)
        {
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-arrow-dropup-circle"));
            app.Click(option);
        }

        /// <summary>Taps the row titled <paramref name="title"/> in the popup's list.</summary>
        static void Pick(AppSession app, string title)
        {
            var list = app.Named<ListView>("AccountsList");
            // Rows are matched by title in the list named AccountsList; Single fails the test when
            // a title is missing or repeated.
            app.Phone.Pick(list, ((IEnumerable)list.ItemsSource).Cast<ListItems>().Single(i => i.Title == title));
        }

        /// <summary>The landing page's carousel swiped to its wallet (0) or card (1) page.</summary>
        static void Swipe(AppSession app, int position)
        {
            // The carousel is moved by setting its Position inside Phone.Run rather than by a
            // swipe gesture.
            app.Phone.Run(() => app.Named<CarouselViewControl>("carousel").Position = position);
        }

        /// <summary>More → Buy airtime → my country → airtime, then Vodacom's R29 airtime: its buy popup.</summary>
        static void OpenVodacomR29Airtime(AppSession app)
        {
            More(app, R.BuyAirtime);
            app.Click(R.MyCountry);
            app.Click(R.AirtimeData);
            Pick(app, "Vodacom");
            Pick(app, "Vodacom R29 Airtime");
        }

        /// <summary>
        /// N2 in the current culture gives two decimals with group separators; for example, 2471
        /// becomes 2,471.00 in an English culture.
        /// </summary>
        static string Money(decimal amount) => amount.ToString("N2", CultureInfo.CurrentCulture);

        [Fact]
        public void BuyAirtimeForAContactPrintsTheReceiptAndLowersTheBalance()
        {
            using var app = Thandi();
            OpenVodacomR29Airtime(app);
            // The contact picker returns this queued contact, and its international number appears
            // in the field in local form, 0729876543.
            Xamarin.Essentials.Contacts.Picked.Enqueue(new Xamarin.Essentials.Contact { GivenName = "Sipho", Phones = { new Xamarin.Essentials.ContactPhone("+27 72 987 6543") } });
            app.Click(R.PickFromContact);
            Assert.Equal("0729876543", app.Named<Entry>("txtTelephoneNumber").Text);
            Devices.BluetoothPrinter.Clear();
            global::Terminal.Printer.Clear();
            app.Click(R.@continue);

            // The order stores the number with the country code in place of the leading zero, so
            // 0729876543 is sent as 27729876543.
            Assert.True(app.Shows("You have bought Vodacom R29 Airtime for 27729876543."));
            var order = Assert.Single(app.State.Orders);
            Assert.Equal("Airtime", order.Kind);
            Assert.Equal("27729876543", (string)order.Details["PhoneNumber"]);
            // The 2500 balance drops by the 29 airtime price to 2471.
            Assert.Equal(2471m, UserOf(app, "thandi@example.com").Balance);
            // The receipt's code line carries the order ID. The same line must reach both the
            // terminal printer and a Bluetooth job that also names the cashier.
            string codeLine = "Karga Code\t\t" + order.Id;
            Assert.Contains(codeLine, global::Terminal.Printer.Printed);
            Assert.Contains(Devices.BluetoothPrinter.Received, job => job.Contains(codeLine) && job.Contains("Cashier:Thandi Mokoena"));

            app.Click("OK");
            Assert.IsType<LandingPage>(app.Page);
            Assert.True(app.Shows(Money(2471m)));
        }

        [Fact]
        public void BuyAirtimeForAnInvalidNumberOrWithTheNetworkLostShowsWhyAndBuysNothing()
        {
            using var app = Thandi();
            OpenVodacomR29Airtime(app);
            // A three-digit number is rejected in the app before any request is sent, which leaves
            // the buy popup open and the balance untouched.
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "123");
            app.Click(R.@continue);

            Assert.True(app.Shows("Please enter a valid phone number."));
            app.Click("OK");
            Assert.IsType<ProductViews.NetworkProductBuyPopup>(app.Page);
            Assert.Empty(app.State.Orders);
            Assert.Equal(2500m, UserOf(app, "thandi@example.com").Balance);

            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0729876543");
            // A valid number with the network lost ends on the error popup with the loader gone
            // and still no order.
            app.NetworkLost = true;
            app.Click(R.@continue);
            Assert.IsType<ErrorMessagePopup>(app.Page);
            Assert.False(app.LoaderShown);
            Assert.Empty(app.State.Orders);
        }

        [Fact]
        public void OtherProductCategoriesAreComingSoon()
        {
            using var app = Thandi();
            More(app, R.BuyAirtime);
            app.Click(R.MyCountry);
            // Internet subscriptions only show the coming-soon notice and create no order.
            app.Click(R.InternetSubscription);
            Assert.True(app.Shows(R.ComingSoon));
            Assert.Empty(app.State.Orders);
        }

        [Fact]
        public void BuyTvSubscriptionFromTheWallet()
        {
            using var app = Thandi();
            More(app, R.BuyAirtime);
            app.Click(R.MyCountry);
            app.Click(R.TVSubscription);
            // The provider is chosen by tapping its logo, found by the image's file name.
            app.Phone.Tap(app.Phone.FindAll<Image>().Single(i => ((FileImageSource)i.Source).File == "dstv.png"));
            Pick(app, "DStv Compact (1 month)");

            // Every entry, hidden ones included, reports focus requests here, so the test can see
            // which field the app moves the cursor to.
            Entry focused = null;
            foreach (var entry in app.Phone.FindAll<Entry>(true))
            {
                entry.FocusChangeRequested += (sender, e) => focused = (Entry)sender;
            }
            app.Click(R.@continue);
            // Continue on an empty form keeps the detail popup open and focuses the first required
            // field, the subscriber name.
            Assert.Same(app.Named<Entry>("txtSubscriberName"), focused);
            Assert.IsType<ProductViews.TVProductDetailPopup>(app.Page);

            app.Phone.Type(app.Named<Entry>("txtSubscriberName"), "Thandi Mokoena");
            app.Phone.Type(app.Named<Entry>("txtOtherNumber"), "7012345678");
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0821234567");
            app.Click(R.@continue);
            // With name, number and telephone filled in, the next Continue focuses the address,
            // the one required field left.
            Assert.Same(app.Named<Entry>("txtAddress"), focused);
            app.Phone.Type(app.Named<Entry>("txtAddress"), "12 Jacaranda St, Pretoria");
            app.Click(R.@continue);
            // Paying from the wallet takes 450, which leaves the 2500 balance at 2050.
            app.Click(R.MyWallet);

            Assert.True(app.Shows("Your DSTV subscription (DStv Compact (1 month)) for 7012345678 has been paid."));
            var order = Assert.Single(app.State.Orders);
            Assert.Equal("Voucher", order.Kind);
            Assert.Equal("7012345678", (string)order.Details["SubscriptionNumber"]);
            Assert.Equal("Thandi Mokoena", (string)order.Details["SubscriberName"]);
            Assert.Equal("12 Jacaranda St, Pretoria", (string)order.Details["SubscriberAddress"]);
            Assert.Equal("Wallet", (string)order.Details["PaidWith"]);
            Assert.Equal(2050m, UserOf(app, "thandi@example.com").Balance);

            app.Click("OK");
            // After OK the app is back in the signed-in shell, with the landing page showing the
            // new balance.
            Assert.IsType<AuthenticatedPage>(app.Phone.App.MainPage);
            Assert.IsType<LandingPage>(app.Page);
            Assert.True(app.Shows(Money(2050m)));
        }

        [Fact]
        public void OrderACardWhenTheBalanceCoversIt()
        {
            using var app = Thandi();
            More(app, R.SelraRiaCard);
            app.Click(R.CardNewOrder);
            // The card list shows two prices; the card picked next costs 120.00, going by the
            // balance check below.
            Assert.True(app.Shows("maxiRand : 150.00") && app.Shows("maxiRand : 120.00"));
            Pick(app, "SelraRia Prepaid Card ZAR");
            app.Phone.Type(app.Named<Entry>("txtName"), "Thandi Mokoena");
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0712345678");
            // Tapping the country label opens a list, and picking Kenya changes the dialling code
            // applied to the phone number.
            app.Phone.Tap(app.Named<Label>("txtPickCountry"));
            Pick(app, "Kenya");
            app.Phone.Type(app.Named<Entry>("txtAddress1"), "12 Long Street, Cape Town");
            app.Phone.Type(app.Named<Entry>("txtAddress3"), "8001");
            app.Click(R.@continue);

            var order = Assert.Single(app.State.Orders);
            Assert.Equal("CardOrder", order.Kind);
            Assert.Equal("SelraRia Prepaid Card ZAR", (string)order.Details["Product"]);
            // The typed 0712345678 is stored as 254712345678, with the leading zero replaced by
            // the picked country's code, together with the country ID the test expects for that
            // choice.
            Assert.Equal(("12 Long Street, Cape Town", "254712345678", "3"), ((string)order.Details["AddressOne"], (string)order.Details["PhoneNumber"], (string)order.Details["CountryID"]));
            // 2500 minus the 120.00 card price leaves 2380.
            Assert.Equal(2380m, UserOf(app, "thandi@example.com").Balance);
            Assert.True(app.Shows("Your Order has been received, we will fulfil your order within 3 days!"));
            app.Click("OK");
            Assert.IsType<LandingPage>(app.Page);
            Assert.True(app.Shows(Money(2380m)));
        }

        [Fact]
        public void OrderACardInDollarsIsCheckedAgainstTheDollarPrice()
        {
            // This account starts with 50, below the 120.00 rand price, so the order can only go
            // through if the dollar price is used.
            using var app = LoggedIn("DK-JEAN-PHONE", "jean@example.com", "4321", balance: 50m);
            More(app, R.SelraRiaCard);
            app.Click(R.CardNewOrder);
            Pick(app, "SelraRia Prepaid Card ZAR");
            app.Phone.Type(app.Named<Entry>("txtName"), "Jean Mbuyi");
            app.Phone.Type(app.Named<Entry>("txtTelephoneNumber"), "0991234567");
            app.Phone.Type(app.Named<Entry>("txtAddress1"), "4 Avenue du Port, Kinshasa");
            app.Phone.Type(app.Named<Entry>("txtAddress3"), "0001");
            app.Click(R.@continue);

            Assert.Single(app.State.Orders);
            // The dollar price of 6.50 is taken, so 50 becomes 43.50.
            Assert.Equal(43.50m, UserOf(app, "jean@example.com").Balance);
        }

        [Fact]
        public void OrderACardWithTooLittleBalanceIsRefused()
        {
            // With 100 against the 120.00 price, the card is refused as soon as it is picked.
            using var app = Thandi(balance: 100m);
            More(app, R.SelraRiaCard);
            app.Click(R.CardNewOrder);
            Pick(app, "SelraRia Prepaid Card ZAR");

            Assert.True(app.Shows("You have insufficient funds in your account, please top up..."));
            app.Click("OK");
            // The refusal comes before the address form, so the form's name field never appears.
            Assert.DoesNotContain(app.Phone.FindAll<Entry>(), e => e.StyleId == "txtName");
            Assert.Empty(app.State.Orders);
            Assert.Equal(100m, UserOf(app, "thandi@example.com").Balance);
        }

        [Fact]
        public void LinkACardThenUnlinkIt()
        {
            using var app = LoggedIn("DK-JEAN-PHONE", "jean@example.com", "4321");
            // Position 1 is the carousel's card page, which asks the user to link or order a card
            // while none is linked.
            Swipe(app, 1);
            Assert.True(app.Shows(R.TaptoLinkorOrderCard));

            More(app, R.SelraRiaCard);
            app.Click(R.LinkCard);
            app.Phone.Type(app.Named<Entry>("txtCardNumber"), "4035 0000 0000 5678");
            app.Phone.Type(app.Named<Entry>("txtCardID"), "700200");
            app.Click(R.@continue);
            Assert.IsType<OTPPopupPage>(app.Page);
            // The OTP that the API last sent to the account's phone number is read from its state
            // and typed in.
            app.Phone.Type(app.Named<Entry>("txtOTP"), app.State.LastOtp("243812345678"));
            app.Click(R.@continue);
            Assert.True(app.Shows(R.Yourcardislinkedsuccessfuly));
            app.Click("OK");

            Assert.Equal("700200", UserOf(app, "jean@example.com").CardID);
            // Once the card is linked, the card page shows the card ID and its balance of 20.00.
            Assert.True(app.Shows("700200") && app.Shows(Money(20m)));
            Assert.False(app.Shows(R.TaptoLinkorOrderCard));

            More(app, R.SelraRiaCard);
            app.Click(R.RemoveCard);
            Assert.True(app.Shows(R.Areyousureyouwouldliketounlinkyourcard));
            app.Click(R.Yes);
            app.Phone.Type(app.Named<Entry>("txtOTP"), app.State.LastOtp("243812345678"));
            app.Click(R.@continue);
            Assert.True(app.Shows(R.Yourcardisunlinkedsuccessfuly));
            app.Click("OK");

            // Unlinking sets the user's card ID to an empty string and frees the card for any
            // user.
            Assert.Equal("", UserOf(app, "jean@example.com").CardID);
            Assert.Null(app.State.Cards.Single(c => c.CardID == "700200").LinkedUserId);
            Assert.True(app.Shows(R.TaptoLinkorOrderCard));
        }

        [Fact]
        public void LinkingWithAWrongOtpShowsTheErrorAndLinksNothing()
        {
            using var app = LoggedIn("DK-JEAN-PHONE", "jean@example.com", "4321");
            More(app, R.SelraRiaCard);
            app.Click(R.LinkCard);
            app.Phone.Type(app.Named<Entry>("txtCardNumber"), "4035 0000 0000 5678");
            app.Phone.Type(app.Named<Entry>("txtCardID"), "700200");
            app.Click(R.@continue);
            int sent = int.Parse(app.State.LastOtp("243812345678"));
            // Adding one modulo 1,000,000 always gives a different code and keeps six digits:
            // 999999 becomes 000000, and 123456 becomes 123457.
            app.Phone.Type(app.Named<Entry>("txtOTP"), ((sent + 1) % 1000000).ToString("D6"));
            app.Click(R.@continue);

            Assert.True(app.Shows("The OTP you entered is incorrect."));
            Assert.False(app.Shows(R.Yourcardislinkedsuccessfuly));
            // The ?? "" accepts a card ID that is either null or empty, since neither means the
            // card is linked.
            Assert.Equal("", UserOf(app, "jean@example.com").CardID ?? "");
            Assert.Null(app.State.Cards.Single(c => c.CardID == "700200").LinkedUserId);
        }

        /// <summary>The merchant's POS page: the grid icon of its header opens the POS menu.</summary>
        static CardViews.SelraRiaCardApplication OpenCardApplication(AppSession app)
        {
            // The POS is opened from the More menu; its header grid icon opens the POS menu, which
            // lists the card application.
            More(app, "POS");
            Assert.IsType<POSViews.SalesPage>(app.Page);
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-grid"));
            app.Click("Commande Carte");
            return Assert.IsType<CardViews.SelraRiaCardApplication>(app.Page);
        }

        [Fact]
        public void CardApplicationFromThePosMenuIsRecorded()
        {
            using var app = LoggedIn("DK-MERCHANT-POS", "merchant@example.com", "5555");
            var page = OpenCardApplication(app);
            // The page starts with a summary whose beneficiary is empty; a successful application
            // fills it with the first and last name.
            Assert.NotNull(page.mTransactionSummary);
            Assert.Null(page.mTransactionSummary.BeneficiaryName);

            app.Phone.Type(app.Named<Entry>("txtFirstName"), "Lindiwe");
            app.Phone.Type(app.Named<Entry>("txtLastName"), "Zulu");
            app.Phone.Type(app.Named<Entry>("txtIDNumber"), "9001015009087");
            app.Phone.Type(app.Named<Entry>("txtPhoneNumber"), "0825550123");
            app.Phone.Type(app.Named<Entry>("txtCity"), "Durban");
            app.Click(R.@continue);

            Assert.True(app.Shows("Your card application has been received!"));
            Assert.Equal("Lindiwe Zulu", page.mTransactionSummary.BeneficiaryName);
            var application = Assert.Single(app.State.Orders);
            Assert.Equal("CardApplication", application.Kind);
            // The application is recorded against the merchant's user ID, 2001, with the ID number
            // and city as typed.
            Assert.Equal("2001", application.UserId);
            Assert.Equal("9001015009087", (string)application.Details["IDNumber"]);
            Assert.Equal("Durban", (string)application.Details["City"]);
            app.Click("OK");
            Assert.IsType<POSViews.SalesPage>(app.Page);
        }

        [Fact]
        public void CardApplicationWithoutTheRequiredFieldsShowsTheMessageAndSendsNothing()
        {
            using var app = LoggedIn("DK-MERCHANT-POS", "merchant@example.com", "5555");
            OpenCardApplication(app);
            app.Phone.Type(app.Named<Entry>("txtFirstName"), "Lindiwe");
            app.Phone.Type(app.Named<Entry>("txtLastName"), "Zulu");
            // Only the names are filled in, so the missing-information alert shows and nothing is
            // recorded.
            app.Click(R.@continue);

            Assert.True(app.Shows(R.MissingInformationAlert));
            Assert.Empty(app.State.Orders);
        }
    }
}
