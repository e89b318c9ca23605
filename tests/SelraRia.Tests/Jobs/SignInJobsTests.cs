using System;
using System.Linq;
using Plugin.SecureStorage;
using Rg.Plugins.Popup.Services;
using SelraRia.DataModel;
using SelraRia.Resx;
using SelraRia.Views;
using Xamarin.Forms;
using Xunit;

namespace SelraRia.Tests.Jobs
{
    public class SignInJobsTests
    {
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
            Assert.Equal(("Lerato", "Mokoena", "2468", "27825550199", "1990-05-17"), (user.FirstName, user.LastName, user.PIN, user.PhoneNumber, user.DateofBirth));
            Assert.Equal(user.Token, CrossSecureStorage.Current.GetValue("UserToken"));
            Assert.Contains(CrossSecureStorage.Current.GetValue("DeviceKey"), user.DeviceKeys);
            Assert.Equal("lerato@example.com", CrossSecureStorage.Current.GetValue("EmailAddress"));
            Assert.True(app.Shows(AppResources.Hello + " Lerato"));
        }

        private static void OpenSignUp(AppSession app)
        {
            var carousel = app.Named<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            app.Phone.Run(() => carousel.Position = 4);
            app.Click(AppResources.SignUp);
            app.Phone.WaitFor(() => app.Page is SettingViews.CountryPopup);
        }

        /// <summary>Picks South Africa in the country list that opens with the page, then fills the form.</summary>
        private static void FillSignUp(AppSession app, string email)
        {
            var countries = app.Named<ListView>("AccountsList");
            app.Phone.Pick(countries, countries.ItemsSource.Cast<ListItems>().Single(c => c.Title == "South Africa"));
            app.Phone.WaitFor(() => app.Page is SignupPage);
            app.Phone.Type(app.Named<Entry>("txtFirstName"), "Lerato");
            app.Phone.Type(app.Named<Entry>("txtLastName"), "Mokoena");
            app.Phone.Type(app.Named<Entry>("txtEmail"), email);
            var birth = app.Named<DatePicker>("txtBirthDate");
            app.Phone.Run(() => birth.Date = new DateTime(1990, 5, 17));
            app.Phone.Type(app.Named<Entry>("txtPhoneNumber"), "0825550199");
            app.Phone.Type(app.Named<Entry>("txtReferralCode"), "");
        }

        private static void EnterOtp(AppSession app, string otp)
        {
            app.Phone.Type(app.Named<Entry>("txtOTP"), otp);
            app.Click(AppResources.@continue);
        }
    }
}
