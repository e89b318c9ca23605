/*
 * End-to-end tests drive sign-up, log-in, PIN resets, locking on resume and sign-out through an
 * AppSession, checking the page shown, the user records in app.State and the values left in
 * CrossSecureStorage. Flows that need a one-time code stop at OTPPopupPage; the test reads the
 * code with app.State.LastOtp and types it through EnterOtp. A session started with a DeviceKey
 * logs in straight away, while the new-device log-in starts with no key and asks for a code. Error
 * cases set NetworkLost, dispose the Api or type bad data, then read the popup text with
 * ShownMessage and close it with CloseMessage.
 */
using System;
using System.Linq;
using Phone;
using Plugin.SecureStorage;
using SelraRia.DataModel;
using SelraRia.Resx;
using SelraRia.Views;
using Xamarin.Forms;
using Xunit;

namespace SelraRia.Tests.Jobs
{
    public class SignInJobsTests
    {
        /// <summary>
        /// Sign-up stores the form's fields on the new user: the typed local number loses its
        /// leading 0 and gains the country code 27, the birth date is stored as year-month-day,
        /// South Africa is stored as CountryID "1", and the referral code goes to ReferredBy.
        /// </summary>
        [Fact]
        public void SignUpCreatesTheAccountStoresItsKeysAndShowsTheNewUserOnTheLandingPage()
        {
            using var app = AppSession.Start();
            OpenSignUp(app);
            FillSignUp(app, "lerato@example.com");
            app.Click("Continue");
            app.EnterPin("2468");

            Assert.IsType<OTPPopupPage>(app.Page);
            EnterOtp(app, app.State.LastOtp("lerato@example.com"));
            app.Phone.WaitFor(() => app.Page is LandingPage);

            var user = app.State.FindUserByEmail("lerato@example.com");
            Assert.NotNull(user);
            Assert.Equal(("Lerato", "Mokoena", "2468", "27825550199", "1990-05-17", "1", "THANDI"),
                (user.FirstName, user.LastName, user.PIN, user.PhoneNumber, user.DateofBirth, user.CountryID, user.ReferredBy));
            // After the code, the user's token, a device key listed on the user and the e-mail are
            // all kept in secure storage.
            Assert.Equal(user.Token, CrossSecureStorage.Current.GetValue("UserToken"));
            Assert.Contains(CrossSecureStorage.Current.GetValue("DeviceKey"), user.DeviceKeys);
            Assert.Equal("lerato@example.com", CrossSecureStorage.Current.GetValue("EmailAddress"));
            Assert.True(app.Shows(AppResources.Hello + " Lerato"));
        }

        [Fact]
        public void SignUpMistakesShowTheirMessageAndCreateNothing()
        {
            using var app = AppSession.Start();
            OpenSignUp(app);
            // An e-mail without an @ is only rejected after the PIN is typed, and it shows as an
            // alert rather than as a popup.
            FillSignUp(app, "lerato-at-example.com");
            app.Click("Continue");
            app.EnterPin("2468");
            Assert.Equal("Please enter a valid e-mail address.", app.Phone.Alerts.Last().Message);

            // Back from the PIN page without a PIN.
            app.Click("Continue");
            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().First(i => i.Icon == "ion-md-arrow-round-back"));
            Assert.Equal("Please Provide a Pin Code", app.Phone.Alerts.Last().Message);

            Assert.IsType<SignupPage>(app.Page);
            // Neither mistake created a user or left a code to look up.
            Assert.Null(app.State.FindUserByEmail("lerato-at-example.com"));
            Assert.Null(app.State.LastOtp("27825550199"));

            // The network is lost: the failure shows over the form, without the loader.
            app.NetworkLost = true;
            app.Phone.Type(app.Named<Entry>("txtEmail"), "lerato@example.com");
            app.Click("Continue");
            app.EnterPin("2468");
            ShownMessage(app);
            Assert.False(app.LoaderShown);
            CloseMessage(app);
            Assert.IsType<SignupPage>(app.Page);
        }

        [Fact]
        public void LogInWithEmailAndPinShowsTheProfile()
        {
            // A known device key lets e-mail and PIN log in with no code step.
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");

            Assert.True(app.Shows(AppResources.Hello + " Thandi"));
            Assert.Equal(app.State.FindUserByEmail("thandi@example.com").Token, CrossSecureStorage.Current.GetValue("UserToken"));
        }

        [Fact]
        public void LogInOnANewDeviceIsCompletedWithTheOtp()
        {
            // No device key is stored, so the log-in ends at the code page; after the code, a new
            // key is stored, added to the user's keys, and it differs from the key the user
            // already had.
            using var app = AppSession.Start();
            var carousel = app.Named<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            // The carousel is set to position 4 before sign-in is tapped, as OpenSignUp also does.
            app.Phone.Run(() => carousel.Position = 4);
            app.Click(AppResources.SignIn);
            app.Phone.Type(app.Named<Entry>("txtEmail"), "sipho@example.com");
            app.Click(AppResources.login);
            app.EnterPin("1111");

            Assert.IsType<OTPPopupPage>(app.Page);
            EnterOtp(app, app.State.LastOtp("sipho@example.com"));
            app.Phone.WaitFor(() => app.Page is LandingPage);

            var sipho = app.State.FindUserByEmail("sipho@example.com");
            Assert.Contains(CrossSecureStorage.Current.GetValue("DeviceKey"), sipho.DeviceKeys);
            Assert.NotEqual("DK-SIPHO-PHONE", CrossSecureStorage.Current.GetValue("DeviceKey"));
            Assert.True(app.Shows(AppResources.Hello + " Sipho"));
        }

        [Fact]
        public void LogInMistakesShowTheirMessageAndStayOnTheLoginPage()
        {
            // With no e-mail, log-in shows the enter-e-mail message; with a wrong PIN it shows the
            // incorrect message. Neither leaves the login page or stores a token.
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.Click(AppResources.SignIn);
            app.Click(AppResources.login);
            Assert.Equal(AppResources.EnterAnEmailAddress, ShownMessage(app));
            CloseMessage(app);

            app.Phone.Type(app.Named<Entry>("txtEmail"), "thandi@example.com");
            app.Click(AppResources.login);
            app.EnterPin("9999");
            Assert.Equal("The e-mail address or PIN is incorrect.", ShownMessage(app));
            CloseMessage(app);

            Assert.IsType<SelraRiaPage>(app.Page);
            Assert.False(CrossSecureStorage.Current.HasKey("UserToken"));
        }

        [Fact]
        public void ForgotPinBeforeLoginSetsTheNewPinAfterTheOtp()
        {
            // Forgot PIN asks for the new PIN first and the code after; the first try, made with
            // the network lost, only shows a message, and the retry goes through.
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.Click(AppResources.SignIn);
            app.Phone.Type(app.Named<Entry>("txtEmail"), "thandi@example.com");
            app.NetworkLost = true;
            app.Click(AppResources.forgotPin);
            app.EnterPin("8642");
            ShownMessage(app);
            CloseMessage(app);
            app.NetworkLost = false;

            app.Click(AppResources.forgotPin);
            app.EnterPin("8642");
            EnterOtp(app, app.State.LastOtp("thandi@example.com"));
            app.Phone.WaitFor(() => app.Page is LandingPage);
            Assert.True(app.Shows(AppResources.Hello + " Thandi"));

            // Sign-out leaves the e-mail filled in, so log-in needs only a PIN: the old PIN is
            // refused and the new one is accepted.
            SignOut(app);
            app.Click(AppResources.login);
            app.EnterPin("1234");
            Assert.Equal("The e-mail address or PIN is incorrect.", ShownMessage(app));
            CloseMessage(app);
            app.Click(AppResources.login);
            app.EnterPin("8642");
            app.Phone.WaitFor(() => app.Page is LandingPage);
        }

        [Fact]
        public void ResetPinFromTheMenuSetsTheNewPinAfterTheOtp()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenMenu(app);
            app.NetworkLost = true;
            TapCell(app, AppResources.forgotPin);
            app.EnterPin("8642");
            ShownMessage(app);
            CloseMessage(app);
            app.NetworkLost = false;

            TapCell(app, AppResources.forgotPin);
            app.EnterPin("8642");
            EnterOtp(app, app.State.LastOtp("thandi@example.com"));

            // The reset from the menu ends on a success popup rather than on the landing page, and
            // the stored PIN is the new one.
            Assert.Equal("PIN Reset Completed Successfully!", ShownMessage(app));
            Assert.Equal("8642", app.State.FindUserByEmail("thandi@example.com").PIN);
        }

        /// <summary>The connection is lost while the one-time code is typed: signing in on a new device and both PIN resets show the failure.</summary>
        [Fact]
        public void AConnectionLostAtTheCodeStepShowsTheFailure()
        {
            // Each entry pairs the device key the session starts with (null for none) with the
            // steps that reach the code page: new-device log-in, forgot PIN before log-in, and
            // reset from the menu.
            var toTheCode = new (string DeviceKey, Action<AppSession> Steps)[]
            {
                (null, app => { app.Phone.Run(() => app.Named<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel").Position = 4); app.Click(AppResources.SignIn); app.Phone.Type(app.Named<Entry>("txtEmail"), "thandi@example.com"); app.Click(AppResources.login); app.EnterPin("1234"); }),
                ("DK-THANDI-PHONE", app => { app.Click(AppResources.SignIn); app.Phone.Type(app.Named<Entry>("txtEmail"), "thandi@example.com"); app.Click(AppResources.forgotPin); app.EnterPin("8642"); }),
                ("DK-THANDI-PHONE", app => { app.LogIn("thandi@example.com", "1234"); OpenMenu(app); TapCell(app, AppResources.forgotPin); app.EnterPin("8642"); }),
            };
            foreach (var (deviceKey, steps) in toTheCode)
            {
                // Each case gets its own session, disposed at the end of its iteration.
                using var app = deviceKey == null ? AppSession.Start() : AppSession.Start(("DeviceKey", deviceKey));
                steps(app);
                Assert.IsType<OTPPopupPage>(app.Page);
                // The code is read first; disposing app.Api then makes its submission fail, and
                // ShownMessage asserts that a message popup is up.
                var otp = app.State.LastOtp("thandi@example.com");
                app.Api.DisposeAsync().AsTask().GetAwaiter().GetResult();
                EnterOtp(app, otp);
                ShownMessage(app);
            }
        }

        [Fact]
        public void AfterMoreThanAMinuteAsleepThePinPageLocksTheAppUntilTheRightPin()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");

            // A sleep and resume with no time passing keeps the landing page.
            app.Phone.Sleep();
            app.Phone.Resume();
            Assert.IsType<LandingPage>(app.Page);

            app.Phone.Sleep();
            // AppTime is moved 61 seconds back while the app sleeps, just past a minute, so the
            // resume shows PinPage; after the right PIN, AppLogin is true.
            Helpers.Settings.Default.AppTime = DateTime.Now.AddSeconds(-61);
            app.Phone.Resume();
            Assert.IsType<PinPage>(app.Page);
            app.EnterPin("1234");
            app.Phone.WaitFor(() => app.Page is LandingPage);
            Assert.True(Helpers.Settings.Default.AppLogin);
        }

        [Fact]
        public void SignOutFromTheMenuReturnsToTheLoginPage()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            SignOut(app);
            Assert.Equal("thandi@example.com", app.Named<Entry>("txtEmail").Text);
        }

        private static void OpenMenu(AppSession app)
        {
            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().First(i => i.Icon == "fas-bars"));
            Assert.IsType<MenuPage>(app.Page);
        }

        private static void SignOut(AppSession app)
        {
            // Signs out with the exit icon in the menu, then waits until the login page shows.
            OpenMenu(app);
            app.Phone.Tap(app.Phone.FindAll<Plugin.Iconize.IconImage>().First(i => i.Icon == "ion-md-exit"));
            app.Phone.WaitFor(() => app.Page is SelraRiaPage);
        }

        /// <summary>Taps a menu row as the table's renderer would.</summary>
        private static void TapCell(AppSession app, string text)
        {
            // Requires exactly one TableView on screen, walks its descendants for the first
            // ViewCell showing the text (First throws if none does), and selects it through the
            // table model.
            var table = app.Phone.FindAll<TableView>().Single();
            var cell = PhoneHost.Walk(table, true).OfType<ViewCell>().First(c => PhoneHost.VisibleTexts(c).Contains(text));
            app.Phone.Run(() => ((ITableViewController)table).Model.RowSelected(cell));
        }

        private static string ShownMessage(AppSession app)
        {
            // Accepts either an error or a success popup; if neither shows, the failure message
            // names the page shown instead.
            Assert.True(app.Page is ErrorMessagePopup || app.Page is SuccessMessagePopup, "No message popup: " + app.Page.GetType().Name);
            return app.Named<Label>("lblMessage").Text;
        }

        /// <summary>
        /// Closes the popup by tapping the button named btnOk, whatever its text.
        /// </summary>
        private static void CloseMessage(AppSession app) => app.Phone.Click(app.Named<Button>("btnOk"));

        private static void OpenSignUp(AppSession app)
        {
            // Moves the carousel to position 4, taps sign-up and waits for the country popup that
            // opens before the form.
            var carousel = app.Named<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            app.Phone.Run(() => carousel.Position = 4);
            app.Click(AppResources.SignUp);
            app.Phone.WaitFor(() => app.Page is SettingViews.CountryPopup);
        }

        /// <summary>Picks South Africa in the country list that opens with the page, then fills the form.</summary>
        private static void FillSignUp(AppSession app, string email)
        {
            var countries = app.Named<ListView>("AccountsList");
            // The country is picked by Title, and the wait for SignupPage ensures the fields typed
            // next are on the form.
            app.Phone.Pick(countries, countries.ItemsSource.Cast<ListItems>().Single(c => c.Title == "South Africa"));
            app.Phone.WaitFor(() => app.Page is SignupPage);
            app.Phone.Type(app.Named<Entry>("txtFirstName"), "Lerato");
            app.Phone.Type(app.Named<Entry>("txtLastName"), "Mokoena");
            app.Phone.Type(app.Named<Entry>("txtEmail"), email);
            var birth = app.Named<DatePicker>("txtBirthDate");
            // The birth date is set directly inside Phone.Run, since a date picker takes no typed
            // text.
            app.Phone.Run(() => birth.Date = new DateTime(1990, 5, 17));
            app.Phone.Type(app.Named<Entry>("txtPhoneNumber"), "0825550199");
            app.Phone.Type(app.Named<Entry>("txtReferralCode"), "THANDI");
        }

        private static void EnterOtp(AppSession app, string otp)
        {
            // Types the code and taps Continue; each caller checks what shows next.
            app.Phone.Type(app.Named<Entry>("txtOTP"), otp);
            app.Click(AppResources.@continue);
        }
    }
}
