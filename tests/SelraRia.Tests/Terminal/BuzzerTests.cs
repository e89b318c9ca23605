/*
 * Checks that the buzzer service records each beep with its mode and duration, keeps sounding
 * until StopBeep, and refuses mode 9.
 */
using Com.Albetix.Cloudpos.Aidl.Buzzer;
using Com.Albetix.Cloudpos.Data;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    public class BuzzerTests
    {
        [Fact]
        public void BeepSoundsInTheModeAskedUntilStopped()
        {
            var buzzer = AidlBuzzerStub.AsInterface(DeviceServiceConnection.Connect().Buzzer);

            Assert.True(buzzer.Beep(BuzzerCode.BuzzerModeSuccess, 5000));
            Assert.Contains((BuzzerCode.BuzzerModeSuccess, 5000), global::Terminal.Buzzer.Beeps);
            Assert.True(global::Terminal.Buzzer.Sounding);
            Assert.True(buzzer.StopBeep());
            Assert.False(global::Terminal.Buzzer.Sounding);
            // Mode 9 is not a mode the service accepts, so Beep returns false.
            Assert.False(buzzer.Beep(9, 100));
        }
    }
}
