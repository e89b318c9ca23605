using System;
using System.Linq;
using Phone;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace SelraRia.Tests.Jobs
{
    public class HomeJobsTests
    {
        readonly ITestOutputHelper output;

        public HomeJobsTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        void Dump(AppSession app)
        {
            output.WriteLine(app.Page.GetType().Name + ": " + string.Join(" | ", PhoneHost.VisibleTexts(app.Page)));
        }

        [Fact]
        public void HomeShowsTheProfileAndARefreshShowsWhatTheApiChanged()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            Dump(app);
            var carousel = app.Named<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            app.Phone.Run(() => carousel.Position = 1);
            Dump(app);

            var state = app.State;
            lock (state.Sync)
            {
                var thandi = state.FindUserByEmail("thandi@example.com");
                state.Post(thandi, "Wallet", 100m, "Cash deposit", "Reload");
                state.CardOf(thandi).LinkedUserId = null;
                thandi.CardID = "";
            }
            app.Phone.Sleep();
            app.Phone.Resume();
            Dump(app);
            app.Phone.Run(() => carousel.Position = 0);
            Dump(app);
        }
    }
}
