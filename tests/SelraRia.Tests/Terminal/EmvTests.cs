using System.Threading;
using Com.Albetix.Cloudpos.Aidl.Emv;
using Com.Albetix.Cloudpos.Aidl.Magcard;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    [Collection("Terminal card readers")]
    public class EmvTests
    {
        class CheckListener : AidlCheckCardListenerStub
        {
            public readonly ManualResetEventSlim FoundIc = new ManualResetEventSlim();

            public override void OnFindICCard() => FoundIc.Set();
            public override void OnCanceled() { }
            public override void OnError(int error) { }
            public override void OnFindMagCard(TrackData data) { }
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

            public override void RequestImportAmount(int type) => pboc.ImportAmount("12.34");
            public override void OnConfirmCardInfo(CardInfo info)
            {
                Cardno = info.Cardno;
                pboc.ImportConfirmCardInfoRes(true);
            }

            public override void RequestImportPin(int type, bool lastTime, string amount) => pboc.ImportPin("0412AC89ABCDEF67");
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
            var pboc = AidlPbocStub.AsInterface(DeviceServiceConnection.Connect().EMVL2);
            Assert.True(pboc.UpdateAID(Pos.Emv.UpdateAdd, "9F0607A0000003330101"));
            Pos.IcCardReader.Insert(new Pos.EmvCard("6212345678901234", "2712", "A000000333010101"));

            var check = new CheckListener();
            pboc.CheckCard(false, true, false, 10000, check);
            Assert.True(check.FoundIc.Wait(5000));

            var listener = new StartListener(pboc);
            pboc.ProcessPBOC(new EmvTransData((sbyte)Pos.Emv.TransPurchase, 0, false, false, true, 0, (sbyte)Pos.Emv.SlotContact, null), listener);
            Assert.True(listener.Done.Wait(5000));
            Assert.Equal(Pos.Emv.ResultApproved, listener.Result);
            Assert.Equal("6212345678901234", listener.Cardno);

            var tlv = new byte[32];
            Assert.Equal(9, pboc.ReadKernelData(new[] { "9F02" }, tlv));
            Assert.Equal("9F0206000000001234", System.Convert.ToHexString(tlv, 0, 9));
            Assert.Equal("000000001234", pboc.ParseTLV("9F02", "9F0206000000001234"));
            Pos.IcCardReader.Remove();
        }
    }
}
