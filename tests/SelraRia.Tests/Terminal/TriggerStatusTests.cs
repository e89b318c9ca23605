/*
 * Checks that tamper detection is enabled and that a triggered tamper shows as a bit in the status
 * until CleanTriggerStatus clears it.
 */
using Com.Albetix.Cloudpos.Aidl.Trigger;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    public class TriggerStatusTests
    {
        [Fact]
        public void TamperTriggersShowUntilCleaned()
        {
            var trigger = AidlTriggerStatusStub.AsInterface(DeviceServiceConnection.Connect().PosTriggerStatus);

            Assert.Equal(1, trigger.TamperEnableState);
            Pos.Tamper.Trigger(2);
            // Trigger 2 sets bit 2, and 1 << 2 = 0x04.
            Assert.Equal(new byte[] { 0x04 }, trigger.GetTriggerStatus());
            Assert.True(trigger.CleanTriggerStatus());
            Assert.Equal(new byte[] { 0x00 }, trigger.GetTriggerStatus());
        }
    }
}
