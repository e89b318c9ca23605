/*
 * UI-level tests of the home page, notifications and money requests: each one starts an app
 * session on a phone carrying Thandi's device key, signs in, drives the screens by name, text and
 * icon, and then checks both what is shown and the balances and statuses in the session's shared
 * State. The same State backs every phone in a session, so a request made on one phone can be
 * approved on a second one started later. OpenTheOnlyNotification and Items are the shared steps
 * for reaching a notification and reading list rows.
 */
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Com.OneSignal;
using Phone;
using SelraRia.Resx;
using SelraRia.Views;
using Xamarin.Forms;
using Xunit;

namespace SelraRia.Tests.Jobs
{
    /// <summary>The home page, notifications (approve, decline, push) and requesting money.</summary>
    public class HomeJobsTests
    {
        [Fact]
        public void HomeShowsTheProfileAndComingBackShowsWhatTheApiChangedSince()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            Assert.All(new[] { "Hello Thandi", "maxiRand", "2,500.00", "THANDI", "Payment to Mama's Kitchen", "-45.50", "Card top-up" },
                text => Assert.True(app.Shows(text), text));
            var carousel = app.Named<CarouselViewControl>("carousel");
            // Moving the carousel to its second slide is what brings the card's values, 150.00 and
            // 700100, onto the screen.
            app.Phone.Run(() => carousel.Position = 1);
            Assert.True(app.Shows("150.00") && app.Shows("700100"));

            // The State is changed while holding its Sync lock, so the four edits happen as one
            // step for any other code that locks the same object.
            lock (app.State.Sync)
            {
                var thandi = app.State.FindUserByEmail("thandi@example.com");
                app.State.Post(thandi, "Wallet", 100m, "Cash deposit", "Reload");
                app.State.CardOf(thandi).LinkedUserId = null;
                thandi.CardID = "";
            }
            // The user leaves the app and comes back: the home page appears again and reloads the profile
            // (ProcessProfile, what RefreshProfile runs; nothing in the app calls RefreshProfile itself).
            app.Phone.Sleep();
            app.Phone.Resume();
            // After resume the cleared card link shows the link-or-order prompt instead of the
            // card number, and the new deposit is listed.
            Assert.True(app.Shows(AppResources.TaptoLinkorOrderCard) && app.Shows("Cash deposit"));
            Assert.False(app.Shows("700100"));
            app.Phone.Run(() => carousel.Position = 0);
            // The first slide shows the balance after the 100.00 deposit: 2,500.00 + 100.00 =
            // 2,600.00.
            Assert.True(app.Shows("2,600.00"));
        }

        [Fact]
        public void ANotificationShowsItsDetailsAndApprovePaysIt()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenTheOnlyNotification(app);
            Assert.IsType<NotificationPopup>(app.Page);
            Assert.Equal(new[] { "Sipho Dlamini has requested ZAR 50.00 from you for Lunch.", "ZAR", "50.00", "Lunch" },
                new[] { "lblInstruction", "lblCurency", "lblAmount", "lblReference" }.Select(n => app.Named<Label>(n).Text));

            // Approving moves the requested 50.00 from payer to requester: Thandi 2,500 → 2,450
            // and Sipho 500 → 550, with no fee taken.
            app.Click(AppResources.Approve);
            Assert.Equal("Approved", app.State.Notifications.Single(n => n.NotificationID == "N1").Status);
            Assert.Equal(2450m, app.State.FindUserByEmail("thandi@example.com").Balance);
            Assert.Equal(550m, app.State.FindUserByEmail("sipho@example.com").Balance);
            Assert.IsType<NotificationsPage>(app.Page);
            Assert.Empty(Items(app.Named<ListView>("WalletList")));

            // The round back arrow leaves the now empty list; the landing page shows the new
            // balance and hides the badge because nothing is pending.
            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().First(i => i.Icon == "ion-md-arrow-round-back"));
            Assert.IsType<LandingPage>(app.Page);
            Assert.True(app.Shows("2,450.00"));
            Assert.False(app.Named<Button>("btnNotifications").IsVisible);
        }

        [Fact]
        public void APushOpensThePendingRequestAndDeclineRefusesIt()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            app.Phone.Run(() => OneSignal.Current.Notify("SelraRia", "You have a payment request"));
            Assert.IsType<NotificationModalPage>(app.Page);
            Assert.True(app.Shows("Sipho Dlamini has requested ZAR 50.00 from you for Lunch.") && app.Shows("Lunch"));
            // Closed with back, the request stays pending and the next push opens it again.
            app.Phone.Run(() => app.Page.Navigation.PopModalAsync());
            Assert.IsType<LandingPage>(app.Page);
            app.Phone.Run(() => OneSignal.Current.Notify("SelraRia", "You have a payment request"));
            Assert.IsType<NotificationModalPage>(app.Page);

            // Declining marks the request "Failed" and moves no money, so both balances stay at
            // their starting values.
            app.Click(AppResources.Decline);
            Assert.Equal("Failed", app.State.Notifications.Single(n => n.NotificationID == "N1").Status);
            Assert.Equal(2500m, app.State.FindUserByEmail("thandi@example.com").Balance);
            Assert.Equal(500m, app.State.FindUserByEmail("sipho@example.com").Balance);
            Assert.IsType<LandingPage>(app.Page);
            Assert.False(app.Named<Button>("btnNotifications").IsVisible);
        }

        [Fact]
        public void ARequestToAFriendReachesThemAsANotificationTheyCanApprove()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().Single(i => i.Icon == "ion-ios-add-circle"));
            app.Click("Request money");
            var countries = app.Named<ListView>("AccountsList");
            app.Phone.Pick(countries, Items(countries).Single(c => c.Title == "South Africa"));
            app.Click("A SelraRia user");
            Assert.IsType<RequestViews.RequestPage>(app.Page);
            // Continuing before any digit is keyed keeps the user on the request page.
            app.Click(AppResources.@continue);
            Assert.IsType<RequestViews.RequestPage>(app.Page);

            // Keys fill the amount from the cents up, so "2500" becomes 25.00.
            foreach (char digit in "2500")
            {
                app.Click(digit.ToString());
            }
            app.Click(AppResources.@continue);
            var friends = app.Named<ListView>("AccountsList");
            app.Phone.Pick(friends, Items(friends).Single(f => f.Title == "Sipho Dlamini"));
            Assert.IsType<SummaryPopup>(app.Page);
            // The summary shows 26.00, the 25.00 requested plus a 1.00 fee.
            Assert.True(app.Shows("26.00"));
            app.Phone.Type(app.Named<Entry>("txtReference"), "Taxi");
            app.Click(AppResources.@continue);
            var request = app.State.Notifications.Single(n => n.RequesterUserId == "1001");
            Assert.Equal(("1002", 25m, "Taxi", "Pending"), (request.PayerUserId, request.Amount, request.Reference, request.Status));
            Assert.True(app.Shows(AppResources.ABeneficiaryMailHasBeenSent));
            app.Click("OK");
            Assert.IsType<LandingPage>(app.Page);

            // A second phone with Sipho's device key joins the same session and State, so the
            // request Thandi just made is waiting for him.
            app.StartPhone(("DeviceKey", "DK-SIPHO-PHONE"));
            app.LogIn("sipho@example.com", "1111");
            OpenTheOnlyNotification(app);
            Assert.Equal("Taxi", app.Named<Label>("lblReference").Text);
            app.Click(AppResources.Approve);
            Assert.Equal("Approved", request.Status);
            Assert.Equal(2525m, app.State.FindUserByEmail("thandi@example.com").Balance);
            // On approval Thandi gains 25.00 (2,500 → 2,525) and Sipho pays 25.00 plus the 1.00
            // fee (500 → 474).
            Assert.Equal(474m, app.State.FindUserByEmail("sipho@example.com").Balance);
        }

        /// <summary>
        /// The ItemsSource is read through the non-generic IEnumerable and cast to ListItems, so a
        /// row of another type throws instead of being skipped.
        /// </summary>
        static ListItems[] Items(ListView list) => ((System.Collections.IEnumerable)list.ItemsSource).Cast<ListItems>().ToArray();

        /// <summary>From home: the badge shows one waiting notification; open the list and then that notification.</summary>
        static void OpenTheOnlyNotification(AppSession app)
        {
            var badge = app.Named<Button>("btnNotifications");
            // The badge text is the count of waiting notifications; "1" makes the Single pick
            // below well defined.
            Assert.Equal("1", badge.Text);
            app.Phone.Click(badge);
            var list = app.Named<ListView>("WalletList");
            app.Phone.Pick(list, Items(list).Single());
        }
    }
}
