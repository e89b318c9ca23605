/*
 * Start-up tests for how the welcome page behaves with and without a stored device key. With no
 * key a new user must swipe to the last carousel slide before Sign in and Sign up appear; a stored
 * key shows Sign in at once, while a key of only whitespace is treated as no key.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace SelraRia.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewUserSeesTheWelcomeSlidesThenSignInOnTheLastOne()
        {
            using var app = AppSession.Start();
            Assert.IsType<WelcomePage>(app.Page);
            Assert.IsType<Effects.TransitionNavigationPage>(app.Phone.App.MainPage);
            Assert.False(app.Phone.FindAll<Button>().Any(b => b.Text == Resx.AppResources.SignIn));

            var carousel = app.Named<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            // Position 4 is the last slide; only there do both buttons become visible.
            app.Phone.Run(() => carousel.Position = 4);
            Assert.True(app.Button(Resx.AppResources.SignIn).IsVisible);
            Assert.True(app.Button(Resx.AppResources.SignUp).IsVisible);
        }

        [Fact]
        public void ReturningUserSeesSignInAtOnceButABlankKeyCountsAsNone()
        {
            using (var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE")))
            {
                Assert.IsType<WelcomePage>(app.Page);
                // The key lets Sign in show without moving the carousel, and it opens the sign-in
                // page.
                app.Click(Resx.AppResources.SignIn);
                Assert.IsType<SelraRiaPage>(app.Page);
            }
            using (var app = AppSession.Start(("DeviceKey", " ")))
            {
                // A single-space key behaves as no key: Sign in is not shown on the first slide.
                Assert.False(app.Phone.FindAll<Button>().Any(b => b.Text == Resx.AppResources.SignIn));
            }
        }
    }
}
