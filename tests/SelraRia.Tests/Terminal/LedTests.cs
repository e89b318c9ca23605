/*
 * Checks that the LED service switches a light on and off in the simulated terminal and refuses an
 * index equal to Leds.Count, one past the last light.
 */
using Com.Albetix.Cloudpos.Aidl.Led;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    public class LedTests
    {
        [Fact]
        public void SetLedTurnsTheLightOnAndOff()
        {
            var leds = AidlLedStub.AsInterface(DeviceServiceConnection.Connect().Led);

            Assert.True(leds.SetLed(2, true));
            Assert.True(global::Terminal.Leds.IsOn(2));
            Assert.True(leds.SetLed(2, false));
            Assert.False(global::Terminal.Leds.IsOn(2));
            Assert.False(leds.SetLed(global::Terminal.Leds.Count, true));
        }
    }
}
