/*
 * Opens the magnetic reader, starts a search, swipes a simulated card and checks the track data
 * the listener receives.
 */
using System.Threading;
using Com.Albetix.Cloudpos.Aidl.Magcard;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    [Collection("Terminal card readers")]
    public class MagCardTests
    {
        /// <summary>
        /// Every callback sets Done so the wait always ends, but only OnSuccess fills the fields.
        /// </summary>
        class Listener : MagCardListenerStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public string Cardno, Expiry, Track2;

            public override void OnSuccess(TrackData data)
            {
                Cardno = data.Cardno;
                Expiry = data.ExpiryDate;
                Track2 = data.SecondTrackData;
                Done.Set();
            }

            public override void OnCanceled() => Done.Set();
            public override void OnError(int error) => Done.Set();
            public override void OnGetTrackFail() => Done.Set();
            public override void OnTimeout() => Done.Set();
        }

        [Fact]
        public void SearchCardGetsTheTracksOfTheSwipedCard()
        {
            var reader = AidlMagCardStub.AsInterface(DeviceServiceConnection.Connect().MagCardReader);
            var listener = new Listener();

            Assert.True(reader.Open());
            reader.SearchCard(10000, listener);
            // The first two arguments are the track 1 and track 2 strings, and the third is left
            // null.
            Assert.True(global::Terminal.MagCardReader.Swipe("%B4761739001010119^TEST/CARD^25121010000000000?", ";4761739001010119=25121010000000000?", null));

            Assert.True(listener.Done.Wait(5000));
            // The card number is the digits between ';' and '=', and the expiry is the four digits
            // after '=', here 2512.
            Assert.Equal("4761739001010119", listener.Cardno);
            Assert.Equal("2512", listener.Expiry);
            Assert.Equal(";4761739001010119=25121010000000000?", listener.Track2);
            reader.Close();
        }
    }
}
