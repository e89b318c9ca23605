using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Android.OS;
using Com.Albetix.Cloudpos.Aidl.Pinpad;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    [Collection("Terminal card readers")]
    public class PinpadTests
    {
        class Listener : GetPinListenerStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public int Keys;
            public byte[] PinBlock;

            public override void OnInputKey(int count, string echo) => Keys = count;
            public override void OnConfirmInput(byte[] pinBlock)
            {
                PinBlock = pinBlock;
                Done.Set();
            }

            public override void OnCancelKeyPress() => Done.Set();
            public override void OnError(int error) => Done.Set();
            public override void OnStopGetPin() => Done.Set();
        }

        static byte[] Ecb(byte[] key, byte[] data, bool encrypt)
        {
            using var des = TripleDES.Create();
            des.Key = key.Concat(key.Take(8)).ToArray();
            return encrypt ? des.EncryptEcb(data, PaddingMode.None) : des.DecryptEcb(data, PaddingMode.None);
        }

        [Fact]
        public void GetPinGivesTheTypedPinAsAnIsoBlockUnderThePinKey()
        {
            var pinpad = AidlPinpadStub.AsInterface(DeviceServiceConnection.Connect().GetPinPad(0));
            var master = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            var pinKey = Enumerable.Range(0x40, 16).Select(i => (byte)i).ToArray();
            Assert.True(pinpad.LoadMainkey(1, master, Ecb(master, new byte[8], true).Take(4).ToArray()));
            Assert.False(pinpad.LoadWorkKey(1, Pos.Pinpad.KeyTypePin, 2, Ecb(master, pinKey, true), new byte[] { 0, 0, 0, 0 }));
            Assert.True(pinpad.LoadWorkKey(1, Pos.Pinpad.KeyTypePin, 2, Ecb(master, pinKey, true), Ecb(pinKey, new byte[8], true).Take(4).ToArray()));

            var bundle = new Bundle();
            bundle.PutInt(Pos.Pinpad.PinKeyIndex, 2);
            bundle.PutString(Pos.Pinpad.CardNo, "4761739001010119");
            var listener = new Listener();
            pinpad.GetPin(bundle, listener);
            foreach (var digit in "1234")
                Assert.True(Pos.Pinpad.Press(digit));
            Assert.True(Pos.Pinpad.Confirm());

            Assert.True(listener.Done.Wait(5000));
            Assert.Equal(4, listener.Keys);
            var clear = Ecb(pinKey, listener.PinBlock, false);
            var pan = System.Convert.FromHexString("0000173900101011");
            Assert.Equal("041234FFFFFFFFFF", System.Convert.ToHexString(clear.Select((b, i) => (byte)(b ^ pan[i])).ToArray()));
        }
    }
}
