/*
 * Runs a contact EMV purchase end to end through the EMV service, then checks encrypted kernel
 * data and an encrypted swipe against the pinpad. CheckListener signals which kind of card the
 * reader found. StartListener answers each kernel request in turn with fixed values, so the
 * transaction runs without user input, and it records the result.
 */
using System.Linq;
using System.Threading;
using Com.Albetix.Cloudpos.Aidl.Emv;
using Com.Albetix.Cloudpos.Aidl.Magcard;
using Com.Albetix.Cloudpos.Aidl.Pinpad;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    [Collection("Terminal card readers")]
    public class EmvTests
    {
        class CheckListener : AidlCheckCardListenerStub
        {
            public readonly ManualResetEventSlim FoundIc = new ManualResetEventSlim(), FoundMag = new ManualResetEventSlim();
            public TrackData Track;

            public override void OnFindICCard() => FoundIc.Set();
            public override void OnCanceled() { }
            public override void OnError(int error) { }
            public override void OnFindMagCard(TrackData data)
            {
                Track = data;
                FoundMag.Set();
            }

            public override void OnFindRFCard() { }
            public override void OnSwipeCardFail() { }
            public override void OnTimeout() { }
        }

        class StartListener : AidlPbocStartListenerStub
        {
            readonly IAidlPboc pboc;
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public string Cardno;
            public int Result;

            public StartListener(IAidlPboc pboc) => this.pboc = pboc;

            /// <summary>
            /// Each request is answered by calling back into the same IAidlPboc, which is why the
            /// listener holds it.
            /// </summary>
            public override void RequestImportAmount(int type) => pboc.ImportAmount("12.34");
            public override void OnConfirmCardInfo(CardInfo info)
            {
                Cardno = info.Cardno;
                pboc.ImportConfirmCardInfoRes(true);
            }

            public override void RequestImportPin(int type, bool lastTime, string amount) => pboc.ImportPin("0412AC89ABCDEF67");
            /// <summary>
            /// Approves the online step with response code 00 and no further data.
            /// </summary>
            public override void OnRequestOnline() => pboc.ImportOnlineResp(true, "00", "");
            public override void OnTransResult(int result)
            {
                Result = result;
                Done.Set();
            }

            public override void OnError(int error)
            {
                Result = error;
                Done.Set();
            }

            public override void RequestAidSelect(int times, string[] aids) => pboc.ImportAidSelectRes(0);
            public override void OnReadCardLoadLog(string p0, string p1, PCardLoadLog[] logs) { }
            public override void OnReadCardOffLineBalance(string p0, string p1, string p2, string p3) { }
            public override void OnReadCardTransLog(PCardTransLog[] logs) { }
            public override void RequestEcashTipsConfirm() { }
            public override void RequestTipsConfirm(string message) { }
            public override void RequestUserAuth(int type, string number) { }
        }

        [Fact]
        public void PurchaseWithAChipCardRunsToAnApprovedResult()
        {
            var service = DeviceServiceConnection.Connect();
            var pboc = AidlPbocStub.AsInterface(service.EMVL2);
            // The AID goes in as a TLV with tag 9F06 and length 07, and the card's AID
            // A000000333010101 begins with that value.
            Assert.True(pboc.UpdateAID(Pos.Emv.UpdateAdd, "9F0607A0000003330101"));
            Pos.IcCardReader.Insert(new Pos.EmvCard("6212345678901234", "2712", "A000000333010101"));

            var check = new CheckListener();
            // Only the second flag is set, and with the card already inserted the test waits for
            // the IC callback.
            pboc.CheckCard(false, true, false, 10000, check);
            Assert.True(check.FoundIc.Wait(5000));

            var listener = new StartListener(pboc);
            pboc.ProcessPBOC(new EmvTransData((sbyte)Pos.Emv.TransPurchase, 0, false, false, true, 0, (sbyte)Pos.Emv.SlotContact, null), listener);
            Assert.True(listener.Done.Wait(5000));
            Assert.Equal(Pos.Emv.ResultApproved, listener.Result);
            Assert.Equal("6212345678901234", listener.Cardno);

            var tlv = new byte[32];
            // ReadKernelData returns 9: two tag bytes, one length byte and six value bytes holding
            // the amount 12.34 as 000000001234.
            Assert.Equal(9, pboc.ReadKernelData(new[] { "9F02" }, tlv));
            Assert.Equal("9F0206000000001234", System.Convert.ToHexString(tlv, 0, 9));
            // ParseTLV returns just the value of the requested tag.
            Assert.Equal("000000001234", pboc.ParseTLV("9F02", "9F0206000000001234"));
            Pos.IcCardReader.Remove();

            // Encrypted kernel data and swiped tracks, under the pinpad's track-data key 3 (and a session key), as its encryptByTdk decrypts.
            var pinpad = AidlPinpadStub.AsInterface(service.GetPinPad(0));
            Assert.True(pinpad.LoadMainkey(3, Enumerable.Range(1, 16).Select(i => (byte)i).ToArray(), null));
            Assert.True(pinpad.LoadWorkKey(3, Pos.Pinpad.KeyTypeTd, 3, Enumerable.Range(0x20, 16).Select(i => (byte)i).ToArray(), null));
            var clear = new byte[16];
            // The nine TLV bytes come back encrypted in a 16-byte block, so the clear output is 16
            // bytes long with the TLV at its front.
            Assert.Equal(16, pinpad.EncryptByTdk(3, 1, null, pboc.ReadKernelEDData(3, null, new[] { "9F02" }), clear));
            Assert.Equal("9F0206000000001234", System.Convert.ToHexString(clear, 0, 9));

            var session = Enumerable.Range(0x50, 16).Select(i => (byte)i).ToArray();
            // The flags are in the same order as for CheckCard, this time with the first one set,
            // and the listener now waits for the magnetic callback.
            pboc.CheckCardWithEncryptedTDK(3, session, true, false, false, 10000, check);
            Assert.True(Pos.MagCardReader.Swipe(null, ";6212345678901234=2712101?", null));
            Assert.True(check.FoundMag.Wait(5000));
            Assert.Equal("6212345678901234", check.Track.Cardno);
            var track2 = new byte[32];
            // SecondTrackData arrives as hex of the encrypted track. Decrypting it with the same
            // key index and session key returns the 26 ASCII characters padded with zero bytes,
            // which TrimEnd removes.
            int length = pinpad.EncryptByTdk(3, 1, session, System.Convert.FromHexString(check.Track.SecondTrackData), track2);
            Assert.Equal(";6212345678901234=2712101?", System.Text.Encoding.ASCII.GetString(track2, 0, length).TrimEnd('\0'));
        }
    }
}
