// Stand-in for the POS terminal's card readers: the contact slot (chip or memory card), the contactless field (Mifare/CPU card) and the PSAM slots.
using System;
using System.Collections.Generic;
using System.Linq;
using Jvm;

namespace Terminal
{
    // The contact slot: a chip card (IC reader) or a memory card (CPU-card reader).
    public static class IcCardReader
    {
        internal static object Card;

        public static void Insert(SmartCard card) => Put(card);

        public static void Insert(MemoryCard card) => Put(card);

        public static void Remove() => Card = null;

        static void Put(object card)
        {
            Card = card;
            if (card is SmartCard)
                PbocBinder.Instance.FoundIcCard();
        }
    }

    public static class RfCardReader
    {
        internal static RfCard Card;

        public static void Tap(RfCard card)
        {
            Card = card;
            PbocBinder.Instance.FoundRfCard();
        }

        public static void Remove() => Card = null;
    }

    public static class PsamSlots
    {
        internal static readonly Dictionary<int, SmartCard> Cards = new Dictionary<int, SmartCard>();

        public static void Insert(int slot, SmartCard card)
        {
            lock (Cards)
            {
                Cards[slot] = card;
            }
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/IcCardBinder", Extends = "com/albetix/cloudpos/aidl/iccard/AidlICCard$Stub")]
    internal sealed class IcCardBinder : JStub
    {
        bool opened, powered;

        SmartCard Card => IcCardReader.Card as SmartCard;

        public bool open() => opened = true;

        public bool close()
        {
            opened = powered = false;
            return true;
        }

        public bool isExist() => opened && Card != null;

        public byte[] reset(int slot)
        {
            powered = isExist();
            return powered ? Card.Atr : null;
        }

        public byte[] apduComm(byte[] command) => powered && Card != null ? Card.Answer(command) : null;

        public int halt()
        {
            powered = false;
            return 0;
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/PsamBinder", Extends = "com/albetix/cloudpos/aidl/psam/AidlPsam$Stub")]
    internal sealed class PsamBinder : JStub
    {
        readonly int slot;
        bool opened, powered;
        sbyte etu;

        public PsamBinder(int slot)
        {
            this.slot = slot;
        }

        SmartCard Card
        {
            get
            {
                lock (PsamSlots.Cards)
                {
                    return PsamSlots.Cards.TryGetValue(slot, out var c) ? c : null;
                }
            }
        }

        public bool open() => opened = Card != null;

        public bool close()
        {
            opened = powered = false;
            return true;
        }

        public bool setETU(sbyte clockRate)
        {
            etu = clockRate;
            return opened;
        }

        public byte[] reset(int slex)
        {
            powered = opened && Card != null;
            return powered ? Card.Atr : null;
        }

        public byte[] apduComm(byte[] command) => powered ? Card.Answer(command) : null;
    }

    // Memory cards in the contact slot: read and write addressed bytes; writing and changing the password need the password.
    [JavaClass("com/albetix/cloudpos/terminal/CpuCardBinder", Extends = "com/albetix/cloudpos/aidl/cpucard/AidlCPUCard$Stub")]
    internal sealed class CpuCardBinder : JStub
    {
        MemoryCard card;

        public int open(int cardType)
        {
            card = IcCardReader.Card is MemoryCard m && m.Type == cardType ? m : null;
            return card != null ? 0 : Errors.NoCard;
        }

        public int openWithATRVerification(int cardType, byte[] atr)
        {
            int r = open(cardType);
            if (r == 0 && !card.Atr.SequenceEqual(atr ?? new byte[0]))
            {
                card = null;
                return Errors.BadArgument;
            }
            return r;
        }

        public void close() => card = null;

        bool InRange(int address, int length) => card != null && address >= 0 && length >= 0 && address + length <= card.Memory.Length;

        public byte[] read(byte[] password, int address, int length) => InRange(address, length) ? card.Memory.Skip(address).Take(length).ToArray() : null;

        public bool write(byte[] password, int address, byte[] data)
        {
            if (!InRange(address, data.Length) || !card.Password.SequenceEqual(password ?? new byte[0]))
                return false;
            Array.Copy(data, 0, card.Memory, address, data.Length);
            return true;
        }

        public bool changePassword(byte[] oldPassword, byte[] newPassword)
        {
            if (card == null || !card.Password.SequenceEqual(oldPassword ?? new byte[0]) || newPassword == null)
                return false;
            card.Password = newPassword;
            return true;
        }
    }

    // The contactless reader: Mifare Classic sector authentication, block read/write and value blocks; APDUs for a CPU card.
    [JavaClass("com/albetix/cloudpos/terminal/RfCardBinder", Extends = "com/albetix/cloudpos/aidl/rfcard/AidlRFCard$Stub")]
    internal sealed class RfCardBinder : JStub
    {
        public const int TypeMifare = 1, TypeCpu = 2;

        bool opened, active;
        int authSector = -1;

        RfCard Card => opened ? RfCardReader.Card : null;

        public bool open() => opened = true;

        public bool close()
        {
            opened = active = false;
            authSector = -1;
            return true;
        }

        public bool isExist() => Card != null;

        public int getCardType() => Card == null ? Errors.NoCard : Card.Cpu != null ? TypeCpu : TypeMifare;

        /// <summary>
        /// A memory tag also answers 04 00 here, whereas a Mifare Ultralight tag's ATQA is 44 00.
        /// </summary>
        public byte[] getATQA() => Card == null ? null : Card.Cpu != null ? new byte[] { 0x08, 0x00 } : new byte[] { 0x04, 0x00 };

        public byte[] getCardCode() => Card?.Uid;

        public byte[] activateTypeAOrIDCard(int slex)
        {
            active = Card != null;
            authSector = -1;
            return active ? Card.Uid : null;
        }

        public byte[] reset(int slex)
        {
            active = Card?.Cpu != null;
            return active ? Card.Cpu.Atr : null;
        }

        public byte[] apduComm(byte[] command) => active && Card?.Cpu != null ? Card.Cpu.Answer(command) : null;

        public int halt()
        {
            active = false;
            authSector = -1;
            return 0;
        }

        // authMode 0 uses key A, 1 key B; snr must be the card's UID.
        public int auth(int authMode, sbyte blockAddr, byte[] key, byte[] snr)
        {
            var card = Card;
            if (card == null || !active)
                return Errors.NoCard;
            if (card is MemoryTag)
                return Errors.AuthFailed;
            int sector = (byte)blockAddr / 4;
            var expected = authMode == 0 ? card.KeyA[sector] : card.KeyB[sector];
            if (key == null || !expected.SequenceEqual(key) || (snr != null && !card.Uid.SequenceEqual(snr)))
            {
                authSector = -1;
                return Errors.AuthFailed;
            }
            authSector = sector;
            return 0;
        }

        /// <summary>
        /// Access bits are never read: a key that authenticates opens all four blocks of its
        /// sector, trailer included, to reading and writing, whereas a Mifare Classic card grants
        /// each block only what its access bits allow.
        /// </summary>
        int Check(sbyte blockAddr)
        {
            if (Card == null || !active)
                return Errors.NoCard;
            return (byte)blockAddr / 4 == authSector && (byte)blockAddr < 64 ? 0 : Errors.NotAuthenticated;
        }

        /// <summary>
        /// A sector trailer reads back as its 16 stored bytes, which do not include KeyA or KeyB,
        /// whereas a Mifare Classic card returns key A as zeros.
        /// </summary>
        public int readBlock(sbyte blockAddr, byte[] blockData)
        {
            int r = Check(blockAddr);
            if (r == 0)
                Array.Copy(Card.Blocks[(byte)blockAddr], blockData, 16);
            return r;
        }

        // Memory tags: 0 when one is in the field; a read gives four pages from a page address, wrapping past the last, with no authentication.
        public int isExistMT() => Card is MemoryTag ? 0 : Errors.NoCard;

        public int readBlockMT(sbyte page, byte[] data)
        {
            if (!(Card is MemoryTag tag) || !active)
                return Errors.NoCard;
            if ((byte)page >= 16 || data == null || data.Length < 16)
                return Errors.BadArgument;
            for (int i = 0; i < 16; i++)
                data[i] = tag.Pages[((byte)page * 4 + i) % 64];
            return 0;
        }

        public byte[] readBlockX(sbyte blockAddr) => Check(blockAddr) == 0 ? (byte[])Card.Blocks[(byte)blockAddr].Clone() : null;

        /// <summary>
        /// Writing a sector trailer, such as block 3 or 7, only stores the 16 bytes, and the
        /// sector's KeyA and KeyB stay as they were; on a Mifare Classic card the trailer sets the
        /// sector's keys and access bits.
        /// </summary>
        public int writeBlock(sbyte blockAddr, byte[] blockData)
        {
            int r = Check(blockAddr);
            if (r == 0)
                Array.Copy(blockData, Card.Blocks[(byte)blockAddr], 16);
            return r;
        }

        public int addValue(sbyte blockAddr, byte[] value) => Change(blockAddr, value, +1);

        public int reduceValue(sbyte blockAddr, byte[] value) => Change(blockAddr, value, -1);

        int Change(sbyte blockAddr, byte[] value, int sign)
        {
            int r = Check(blockAddr);
            if (r != 0)
                return r;
            var current = RfCard.ValueOf(Card.Blocks[(byte)blockAddr]);
            if (current == null || value == null || value.Length < 4)
                return Errors.BadValueBlock;
            Card.Blocks[(byte)blockAddr] = RfCard.ValueBlock(current.Value + sign * BitConverter.ToInt32(value, 0), Card.Blocks[(byte)blockAddr][12]);
            return 0;
        }
    }
}
