/*
 * Exercises the contact, contactless, memory-card and PSAM readers of the device service against
 * simulated cards placed in the global Terminal readers. Each test puts a card in with Insert or
 * Tap, drives it through the AIDL interface and then takes it out again, so the readers' state is
 * shared between tests. The collection attribute makes xUnit run these tests one at a time with
 * the other classes in the same collection, so they do not touch the same readers in parallel.
 */
using System.Linq;
using Com.Albetix.Cloudpos.Aidl.Cpucard;
using Com.Albetix.Cloudpos.Aidl.Iccard;
using Com.Albetix.Cloudpos.Aidl.Psam;
using Com.Albetix.Cloudpos.Aidl.Rfcard;
using Com.Albetix.Cloudpos.Data;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    [Collection("Terminal card readers")]
    public class CardTests
    {
        static readonly byte[] SelectMf = { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x3F, 0x00 };

        /// <summary>
        /// Builds a simulated chip with the given answer to reset that replies 90 00 to SelectMf
        /// and 6A 82 to any other APDU.
        /// </summary>
        static Pos.SmartCard Chip(byte[] atr) => new Pos.SmartCard(atr, apdu => apdu.SequenceEqual(SelectMf) ? new byte[] { 0x90, 0x00 } : new byte[] { 0x6A, 0x82 });

        [Fact]
        public void IcCardAnswersResetAndApdus()
        {
            var ic = AidlICCardStub.AsInterface(DeviceServiceConnection.Connect().InsertCardReader);
            Pos.IcCardReader.Insert(Chip(new byte[] { 0x3B, 0x65, 0x00, 0x00 }));

            Assert.True(ic.Open());
            Assert.True(ic.IsExist);
            Assert.Equal(new byte[] { 0x3B, 0x65, 0x00, 0x00 }, ic.Reset(0));
            Assert.Equal(new byte[] { 0x90, 0x00 }, ic.ApduComm(SelectMf));
            // After Halt the card no longer answers, so ApduComm returns null.
            Assert.Equal(0, ic.Halt());
            Assert.Null(ic.ApduComm(SelectMf));
            Assert.True(ic.Close());
            Pos.IcCardReader.Remove();
        }

        [Fact]
        public void RfCardAuthenticatesReadsWritesAndChangesValues()
        {
            var rf = AidlRFCardStub.AsInterface(DeviceServiceConnection.Connect().RFIDReader);
            var card = new Pos.RfCard(new byte[] { 1, 2, 3, 4 });
            // Block 5 starts as a value block holding 100, and after adding 25 and taking away 5
            // it must read back 120.
            card.Blocks[5] = Pos.RfCard.ValueBlock(100, 5);
            var key = Enumerable.Repeat((byte)0xFF, 6).ToArray();
            Pos.RfCardReader.Tap(card);

            Assert.True(rf.Open());
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, rf.ActivateTypeAOrIDCard(0));
            // A key of six zero bytes is refused, while the six 0xFF bytes of key succeed.
            Assert.NotEqual(0, rf.Auth(0, 4, new byte[6], card.Uid));
            Assert.Equal(0, rf.Auth(0, 4, key, card.Uid));
            Assert.Equal(0, rf.WriteBlock(4, Enumerable.Range(0, 16).Select(i => (byte)i).ToArray()));
            var read = new byte[16];
            Assert.Equal(0, rf.ReadBlock(4, read));
            Assert.Equal(Enumerable.Range(0, 16).Select(i => (byte)i), read);
            Assert.Equal(0, rf.AddValue(5, System.BitConverter.GetBytes(25)));
            Assert.Equal(0, rf.ReduceValue(5, System.BitConverter.GetBytes(5)));
            Assert.Equal(120, Pos.RfCard.ValueOf(rf.ReadBlockX(5)));
            // Authentication on block 4 does not cover block 8, so reading block 8 fails with
            // NotAuthenticated.
            Assert.Equal(Pos.Errors.NotAuthenticated, rf.ReadBlock(8, read));
            // IsExistMT looks only for a memory tag, so the RF card tapped here counts as no card.
            Assert.Equal(Pos.Errors.NoCard, rf.IsExistMT());

            // A memory tag: four pages a read, no authentication, wrapping from the last page to the UID in pages 0-1.
            var tag = new Pos.MemoryTag(new byte[] { 4, 0x51, 0x62, 0x73, 0x84, 0x95, 0xA6 });
            tag.Pages[60] = 0xEE;
            Pos.RfCardReader.Tap(tag);
            Assert.Equal(0, rf.IsExistMT());
            Assert.Equal(tag.Uid, rf.ActivateTypeAOrIDCard(0));
            Assert.Equal(0, rf.ReadBlockMT(15, read));
            // Reading from page 15 returns pages 15, 0, 1 and 2. That gives EE000000, followed by
            // the UID bytes spread over pages 0 to 2 with check bytes BF (0x88^04^51^62) and C4
            // (73^84^95^A6).
            Assert.Equal("EE000000045162BF738495A6C4000000", System.Convert.ToHexString(read));
            Assert.True(rf.Close());
            Pos.RfCardReader.Remove();
        }

        [Fact]
        public void MemoryCardReadsAndWritesWithItsPassword()
        {
            var cpu = AidlCPUCardStub.AsInterface(DeviceServiceConnection.Connect().CPUCard);
            var password = new byte[] { 0xFF, 0xFF, 0xFF };
            Pos.IcCardReader.Insert(new Pos.MemoryCard(CPUCard.CPUCardType.Sle4442, new byte[] { 0xA2, 0x13 }, new byte[256], password));

            Assert.Equal(0, cpu.Open(CPUCard.CPUCardType.Sle4442));
            // Writes need the card's three-byte password, so a wrong password fails, while Read
            // passes null and still succeeds.
            Assert.False(cpu.Write(new byte[] { 1, 2, 3 }, 32, new byte[] { 0x12, 0x34 }));
            Assert.True(cpu.Write(password, 32, new byte[] { 0x12, 0x34 }));
            Assert.Equal(new byte[] { 0x12, 0x34 }, cpu.Read(null, 32, 2));
            Assert.True(cpu.ChangePassword(password, new byte[] { 1, 2, 3 }));
            // After ChangePassword the old password no longer allows writes.
            Assert.False(cpu.Write(password, 32, new byte[] { 0 }));
            cpu.Close();
            Pos.IcCardReader.Remove();
        }

        [Fact]
        public void PsamAnswersResetAndApdus()
        {
            // Slot 1 of GetPSAMReader matches the slot the card is inserted into on the next line.
            var psam = AidlPsamStub.AsInterface(DeviceServiceConnection.Connect().GetPSAMReader(1));
            Pos.PsamSlots.Insert(1, Chip(new byte[] { 0x3B, 0x6C }));

            Assert.True(psam.Open());
            Assert.True(psam.SetETU(1));
            Assert.Equal(new byte[] { 0x3B, 0x6C }, psam.Reset(0));
            // This chip only knows SelectMf, so any other command gets 6A 82.
            Assert.Equal(new byte[] { 0x6A, 0x82 }, psam.ApduComm(new byte[] { 0x00, 0xB0, 0x00, 0x00, 0x10 }));
            Assert.True(psam.Close());
        }
    }
}
