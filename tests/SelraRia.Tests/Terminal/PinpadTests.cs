/*
 * Loads keys into the pinpad and checks the PIN blocks and data it encrypts against values worked
 * out here with 3DES. EnterPin starts a GetPin, presses the digits and Confirm on the simulated
 * pinpad, and returns the block from the listener.
 */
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
        /// <summary>
        /// Keys keeps the count from the last OnInputKey call, which equals the PIN length once all
        /// digits are pressed.
        /// </summary>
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
            // A 16-byte key is extended to 24 bytes by repeating its first 8, so TripleDES runs as
            // a double-length key K1 K2 K1. ECB with no padding needs data in multiples of 8
            // bytes.
            des.Key = key.Concat(key.Take(8)).ToArray();
            return encrypt ? des.EncryptEcb(data, PaddingMode.None) : des.DecryptEcb(data, PaddingMode.None);
        }

        static byte[] EnterPin(IAidlPinpad pinpad, Bundle bundle, string pin)
        {
            var listener = new Listener();
            pinpad.GetPin(bundle, listener);
            foreach (var digit in pin)
                Assert.True(Pos.Pinpad.Press(digit));
            Assert.True(Pos.Pinpad.Confirm());
            Assert.True(listener.Done.Wait(5000));
            Assert.Equal(pin.Length, listener.Keys);
            return listener.PinBlock;
        }

        [Fact]
        public void PinpadEncryptsPinsAndDataUnderItsKeys()
        {
            var pinpad = AidlPinpadStub.AsInterface(DeviceServiceConnection.Connect().GetPinPad(0));
            var master = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            var pinKey = Enumerable.Range(0x40, 16).Select(i => (byte)i).ToArray();
            // The check value is the first 4 bytes of eight zero bytes encrypted under the clear
            // key.
            Assert.True(pinpad.LoadMainkey(1, master, Ecb(master, new byte[8], true).Take(4).ToArray()));
            // The work key is sent encrypted under the main key, and a wrong check value makes the
            // load fail.
            Assert.False(pinpad.LoadWorkKey(1, Pos.Pinpad.KeyTypePin, 2, Ecb(master, pinKey, true), new byte[] { 0, 0, 0, 0 }));
            Assert.True(pinpad.LoadWorkKey(1, Pos.Pinpad.KeyTypePin, 2, Ecb(master, pinKey, true), Ecb(pinKey, new byte[8], true).Take(4).ToArray()));

            var bundle = new Bundle();
            bundle.PutInt(Pos.Pinpad.PinKeyIndex, 2);
            bundle.PutString(Pos.Pinpad.CardNo, "4761739001010119");
            var clear = Ecb(pinKey, EnterPin(pinpad, bundle, "1234"), false);
            var pan = System.Convert.FromHexString("0000173900101011");
            // XORing the clear block with the PAN block must give ISO 9564 format 0: a 0, the
            // length 4, the digits 1234, then F padding. The PAN block 0000173900101011 is four
            // zeros followed by the 12 rightmost digits of the card number, leaving out its check
            // digit.
            Assert.Equal("041234FFFFFFFFFF", System.Convert.ToHexString(clear.Select((b, i) => (byte)(b ^ pan[i])).ToArray()));

            // DUKPT with the ANSI X9.24 test key: the first PIN block goes under the key of serial number ...E00001.
            var ipek = System.Convert.FromHexString("6AC292FAA1315B4D858AB3A3D7D5933A");
            // The 16-byte key is followed by the 10-byte key serial number, and the check value
            // here is 3 bytes long.
            Assert.True(pinpad.LoadDuKPTkey(ipek.Concat(System.Convert.FromHexString("FFFF9876543210E00000")).ToArray(), Ecb(ipek, new byte[8], true).Take(3).ToArray()));
            bundle = new Bundle();
            bundle.PutBoolean(Pos.Pinpad.Dukpt, true);
            bundle.PutString(Pos.Pinpad.CardNo, "4012345678909");
            Assert.Equal("1B9C1845EB993A7A", System.Convert.ToHexString(EnterPin(pinpad, bundle, "1234")));
            // GetDUKPTKsn returns the serial number used for the block just made.
            Assert.Equal("FFFF9876543210E00001", System.Convert.ToHexString(pinpad.GetDUKPTKsn()));

            // A random working key under a main key that comes under the TEK.
            var tek = Enumerable.Range(0x60, 16).Select(i => (byte)i).ToArray();
            Assert.True(pinpad.LoadTEK(1, tek, null));
            var data = System.Text.Encoding.ASCII.GetBytes("0123456789ABCDEF");
            var output = new byte[16];
            // The working key is passed encrypted under the main key, and the main key encrypted
            // under the TEK. Decrypting the output with the clear working key must give the data
            // back.
            Assert.True(pinpad.EncryptByRandomWk(1, false, Ecb(master, pinKey, true), Ecb(tek, master, true), data, output));
            Assert.Equal(data, Ecb(pinKey, output, false));
        }
    }
}
