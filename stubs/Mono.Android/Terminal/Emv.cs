// Stand-in for the POS terminal's EMV/PBOC kernel: checkCard waits for a card; processPBOC runs the transaction's request/import steps on an EMV card a test inserts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Jvm;

namespace Terminal
{
    // A chip card with EMV applications: it answers SELECT for its AIDs, and the kernel reads its data.
    public class EmvCard : SmartCard
    {
        public EmvCard(string pan, string expiry, params string[] aids) : base(new byte[] { 0x3B, 0x68, 0x00, 0x00 }, null)
        {
            Pan = pan;
            Expiry = expiry;
            Aids = aids.ToList();
            Answer = Select;
        }

        public string Pan { get; }
        public string Expiry { get; }
        public List<string> Aids { get; }
        public bool OnlinePin { get; set; } = true;
        public long OfflineLimit { get; set; }
        public string Currency { get; set; } = "0156";
        public string Balance { get; set; } = "000000000000";
        public List<(string Date, string Time, string Amount, string Merchant)> TransLog { get; } = new List<(string, string, string, string)>();
        public List<(string Date, string Time, string Before, string After)> LoadLog { get; } = new List<(string, string, string, string)>();

        public byte[] Select(byte[] apdu)
        {
            var aid = apdu.Length > 5 && apdu[0] == 0x00 && apdu[1] == 0xA4 && apdu[2] == 0x04 ? Hex.Of(apdu.Skip(5).Take(apdu[4]).ToArray()) : null;
            return aid != null && Aids.Contains(aid) ? new byte[] { 0x6F, (byte)(aid.Length / 2 + 2), 0x84, (byte)(aid.Length / 2) }.Concat(Hex.Parse(aid)).Concat(new byte[] { 0x90, 0x00 }).ToArray() : new byte[] { 0x6A, 0x82 };
        }
    }

    public static class Emv
    {
        public const int TransPurchase = 0x00, TransReadLog = 0x30;
        public const int SlotContact = 0, SlotContactless = 1;
        public const int ResultApproved = 1, ResultDeclined = 2, ResultTerminated = 3;
        public const int UpdateAdd = 1, UpdateDelete = 2, UpdateClear = 3;
    }

    [JavaClass("com/albetix/cloudpos/terminal/PbocBinder", Extends = "com/albetix/cloudpos/aidl/emv/AidlPboc$Stub")]
    internal sealed class PbocBinder : JStub
    {
        internal static readonly PbocBinder Instance = new PbocBinder();

        readonly Waiting check = new Waiting();
        readonly List<byte[]> aids = new List<byte[]>(), capks = new List<byte[]>();
        readonly Dictionary<string, byte[]> kernel = new Dictionary<string, byte[]>();
        readonly List<string> icLog = new List<string>();
        readonly object gate = new object();
        bool checkMag, checkIc, checkRf;
        byte[] trackKey;
        string pendingKind;
        TaskCompletionSource<object> pending;

        // Card detection.
        public void checkCard(bool mag, bool ic, bool rf, int timeout, JObject listener) => Check(mag, ic, rf, timeout, listener, null);

        // As checkCard, but a swiped card's tracks come encrypted under the track-data key keyIndex (or the session key sent under it).
        public void checkCardWithEncryptedTDK(int keyIndex, byte[] sessionKey, bool mag, bool ic, bool rf, int timeout, JObject listener)
        {
            var key = Keys.TdKey(keyIndex, sessionKey);
            if (key == null)
                VM.Send(listener, "onError", "(I)V", Errors.NoKey);
            else
                Check(mag, ic, rf, timeout, listener, key);
        }

        void Check(bool mag, bool ic, bool rf, int timeout, JObject listener, byte[] key)
        {
            trackKey = key;
            checkMag = mag;
            checkIc = ic;
            checkRf = rf;
            check.Start(listener, timeout, l => VM.Send(l, "onTimeout", "()V"));
            if (ic && IcCardReader.Card is SmartCard)
                FoundIcCard();
            else if (rf && RfCardReader.Card != null)
                FoundRfCard();
        }

        public void cancelCheckCard()
        {
            var l = check.Take();
            if (l != null)
                VM.Send(l, "onCanceled", "()V");
        }

        public void cancelCheckCardWithEncryptedTDK() => cancelCheckCard();

        internal bool FoundMagCard(string track1, string track2, string track3)
        {
            var l = checkMag ? check.Take() : null;
            if (l == null)
                return false;
            if (MagCardReader.Valid(track2))
                VM.Send(l, "onFindMagCard", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", new TrackData(track1, track2, track3, trackKey));
            else
                VM.Send(l, "onSwipeCardFail", "()V");
            return true;
        }

        internal void FoundIcCard()
        {
            var l = checkIc ? check.Take() : null;
            if (l != null)
                VM.Send(l, "onFindICCard", "()V");
        }

        internal void FoundRfCard()
        {
            var l = checkRf ? check.Take() : null;
            if (l != null)
                VM.Send(l, "onFindRFCard", "()V");
        }

        // The transaction runs on the kernel's thread; each request waits for the caller's import.
        public void processPBOC(EmvTransData data, JObject listener)
        {
            Task.Run(() =>
            {
                try
                {
                    Transaction(data, listener);
                }
                catch (OperationCanceledException)
                {
                    VM.Send(listener, "onTransResult", "(I)V", Emv.ResultTerminated);
                }
                catch (TimeoutException)
                {
                    VM.Send(listener, "onError", "(I)V", Errors.Timeout);
                }
            });
        }

        void Transaction(EmvTransData data, JObject listener)
        {
            var card = (data.getSlotType() == Emv.SlotContactless ? RfCardReader.Card?.Cpu : IcCardReader.Card as SmartCard) as EmvCard;
            if (card == null)
            {
                VM.Send(listener, "onError", "(I)V", Errors.NoCard);
                return;
            }
            List<string> terminalAids;
            lock (gate)
            {
                terminalAids = aids.Select(a => Hex.Of(Tlv.Find(a, "9F06"))).Where(a => a != null).ToList();
            }
            var candidates = card.Aids.Where(a => terminalAids.Any(t => a.StartsWith(t, StringComparison.OrdinalIgnoreCase))).ToList();
            if (candidates.Count == 0)
            {
                VM.Send(listener, "onError", "(I)V", Errors.NoApplication);
                return;
            }
            int chosen = candidates.Count == 1 ? 0 : (int)Ask("aid", () => VM.Send(listener, "requestAidSelect", "(I[Ljava/lang/String;)V", 1, candidates.ToArray()));
            if (chosen < 0 || chosen >= candidates.Count || card.Select(new byte[] { 0x00, 0xA4, 0x04, 0x00, (byte)(candidates[chosen].Length / 2) }.Concat(Hex.Parse(candidates[chosen])).ToArray()).Last() != 0x00)
            {
                VM.Send(listener, "onTransResult", "(I)V", Emv.ResultTerminated);
                return;
            }
            SetKernel("4F", Hex.Parse(candidates[chosen]));
            SetKernel("5A", Hex.Parse(card.Pan.Length % 2 == 0 ? card.Pan : card.Pan + "F"));
            SetKernel("5F24", Hex.Parse(card.Expiry + "31"));
            SetKernel("9C", new[] { (byte)data.getTranstype() });

            if (data.getTranstype() == Emv.TransReadLog)
            {
                VM.Send(listener, "onReadCardTransLog", "([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", (object)card.TransLog.Select(t => (object)new PCardTransLog(t.Date, t.Time, t.Amount, t.Merchant)).ToArray());
                VM.Send(listener, "onReadCardLoadLog", "(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", card.Pan, card.Balance, card.LoadLog.Select(t => (object)new PCardLoadLog(t.Date, t.Time, t.Before, t.After)).ToArray());
                VM.Send(listener, "onReadCardOffLineBalance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", card.Currency, card.Balance, "", "");
                VM.Send(listener, "onTransResult", "(I)V", Emv.ResultApproved);
                return;
            }

            var amountText = (string)Ask("amount", () => VM.Send(listener, "requestImportAmount", "(I)V", 0));
            long amount = (long)Math.Round(decimal.Parse(amountText, CultureInfo.InvariantCulture) * 100);
            SetKernel("9F02", Hex.Parse(amount.ToString("D12")));
            if (!(bool)Ask("confirm", () => VM.Send(listener, "onConfirmCardInfo", "(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", new CardInfo(card.Pan))))
            {
                VM.Send(listener, "onTransResult", "(I)V", Emv.ResultTerminated);
                return;
            }
            if (card.OnlinePin)
            {
                var pinBlock = (string)Ask("pin", () => VM.Send(listener, "requestImportPin", "(IZLjava/lang/String;)V", 1, false, amountText));
                if (!string.IsNullOrEmpty(pinBlock))
                    SetKernel("99", Hex.Parse(pinBlock));
            }
            bool approved;
            if (data.isForceOnline() || amount > card.OfflineLimit)
            {
                var (ok, code, _) = ((bool, string, string))Ask("online", () => VM.Send(listener, "onRequestOnline", "()V"));
                approved = ok && code == "00";
                SetKernel("8A", System.Text.Encoding.ASCII.GetBytes(code ?? "  "));
            }
            else
            {
                approved = true;
            }
            if (approved)
            {
                lock (gate)
                {
                    icLog.Add(card.Pan + " " + amount);
                }
            }
            VM.Send(listener, "onTransResult", "(I)V", approved ? Emv.ResultApproved : Emv.ResultDeclined);
        }

        object Ask(string kind, Action request)
        {
            var tcs = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (gate)
            {
                pending = tcs;
                pendingKind = kind;
            }
            request();
            // WaitAny, not Wait: an abort cancels the task, and GetResult then throws the OperationCanceledException itself, not wrapped.
            if (Task.WaitAny(new Task[] { tcs.Task }, TimeSpan.FromSeconds(60)) < 0)
                throw new TimeoutException();
            return tcs.Task.GetAwaiter().GetResult();
        }

        bool Answer(string kind, object value)
        {
            lock (gate)
            {
                if (pendingKind != kind)
                    return false;
                pendingKind = null;
                pending.TrySetResult(value);
                return true;
            }
        }

        public bool importAidSelectRes(int index) => Answer("aid", index);
        public bool importAmount(string amount) => decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out _) && Answer("amount", amount);
        public bool importConfirmCardInfoRes(bool confirmed) => Answer("confirm", confirmed);
        public bool importPin(string pinBlock) => Answer("pin", pinBlock);
        public bool importOnlineResp(bool onlineOk, string respCode, string iccData) => Answer("online", (onlineOk, respCode, iccData));
        public bool importMsgConfirmRes(bool confirmed) => Answer("msg", confirmed);
        public bool importECashTipConfirmRes(bool confirmed) => Answer("ecash", confirmed);
        public bool importUserAuthRes(bool confirmed) => Answer("auth", confirmed);

        public void abortPBOC()
        {
            lock (gate)
            {
                pendingKind = null;
                pending?.TrySetCanceled();
            }
        }

        public void endPBOC() => abortPBOC();

        public bool setEmvKernelType(int type) => true;

        // Kernel data (TLVs).
        void SetKernel(string tag, byte[] value)
        {
            lock (gate)
            {
                kernel[tag.ToUpperInvariant()] = value;
            }
        }

        public void setTlv(string tag, byte[] value) => SetKernel(tag, value);

        public void setTlvWithEncoding(string tag, byte[] value, int encoding) => SetKernel(tag, value);

        byte[] KernelTlv(string[] tags)
        {
            lock (gate)
            {
                return tags.Where(t => kernel.ContainsKey(t.ToUpperInvariant())).SelectMany(t => Tlv.Encode(t, kernel[t.ToUpperInvariant()])).ToArray();
            }
        }

        public int readKernelData(string[] tags, byte[] data)
        {
            var tlv = KernelTlv(tags);
            if (data == null || data.Length < tlv.Length)
                return Errors.BadArgument;
            Array.Copy(tlv, data, tlv.Length);
            return tlv.Length;
        }

        // readKernelData's TLVs, encrypted under the track-data key keyIndex (or the session key sent under it), zero-padded to 8 bytes.
        public byte[] readKernelEDData(int keyIndex, byte[] sessionKey, string[] tags)
        {
            var key = Keys.TdKey(keyIndex, sessionKey);
            return key == null || tags == null ? null : Crypto.Ecb(key, KernelTlv(tags), true);
        }

        public string parseTLV(string tag, string tlv) => Hex.Of(Tlv.Find(Hex.Parse(tlv), tag));

        // AIDs and CA public keys, each a TLV entry: AIDs keyed by 9F06, keys by 9F06 (RID) and 9F22 (index).
        bool Update(List<byte[]> list, int op, string tlv, Func<byte[], string> key)
        {
            lock (gate)
            {
                if (op == Emv.UpdateClear)
                {
                    list.Clear();
                    return true;
                }
                var entry = tlv == null ? null : Hex.Parse(tlv);
                if (entry == null || key(entry) == null)
                    return false;
                int removed = list.RemoveAll(e => key(e) == key(entry));
                if (op == Emv.UpdateAdd)
                    list.Add(entry);
                return op == Emv.UpdateAdd || removed > 0;
            }
        }

        static string AidKey(byte[] e) => Hex.Of(Tlv.Find(e, "9F06"));

        static string CapkKey(byte[] e) => Tlv.Find(e, "9F06") == null || Tlv.Find(e, "9F22") == null ? null : Hex.Of(Tlv.Find(e, "9F06")) + Hex.Of(Tlv.Find(e, "9F22"));

        public bool updateAID(int op, string tlv) => Update(aids, op, tlv, AidKey);
        public bool updateCAPK(int op, string tlv) => Update(capks, op, tlv, CapkKey);

        public int getAIDSize()
        {
            lock (gate)
            {
                return aids.Count;
            }
        }

        public int getRIDSize()
        {
            lock (gate)
            {
                return capks.Count;
            }
        }

        public byte[] readAID(int index)
        {
            lock (gate)
            {
                return index >= 0 && index < aids.Count ? aids[index] : null;
            }
        }

        public byte[] readRID(int index)
        {
            lock (gate)
            {
                return index >= 0 && index < capks.Count ? capks[index] : null;
            }
        }

        public int isExistAidPublicKey()
        {
            lock (gate)
            {
                return aids.Count > 0 && capks.Count > 0 ? 1 : 0;
            }
        }

        public bool clearKernelICTransLog()
        {
            lock (gate)
            {
                icLog.Clear();
            }
            return true;
        }
    }

    // BER-TLV as EMV uses it: two-byte tags when the low five bits are all set; constructed tags (bit 6) nest.
    internal static class Tlv
    {
        public static byte[] Find(byte[] data, string tag)
        {
            int i = 0;
            while (data != null && i < data.Length)
            {
                int start = i;
                if ((data[i++] & 0x1F) == 0x1F)
                    while ((data[i++] & 0x80) != 0)
                    {
                    }
                string t = Hex.Of(data.Skip(start).Take(i - start).ToArray());
                int len = data[i++];
                if (len > 0x80)
                {
                    int n = len & 0x7F;
                    len = 0;
                    for (int k = 0; k < n; k++)
                        len = (len << 8) | data[i++];
                }
                var value = data.Skip(i).Take(len).ToArray();
                if (string.Equals(t, tag, StringComparison.OrdinalIgnoreCase))
                    return value;
                if ((data[start] & 0x20) != 0 && Find(value, tag) is byte[] inner)
                    return inner;
                i += len;
            }
            return null;
        }

        public static byte[] Encode(string tag, byte[] value)
        {
            var len = value.Length < 0x80 ? new[] { (byte)value.Length } : value.Length < 0x100 ? new byte[] { 0x81, (byte)value.Length } : new byte[] { 0x82, (byte)(value.Length >> 8), (byte)value.Length };
            return Hex.Parse(tag).Concat(len).Concat(value).ToArray();
        }
    }

    // Java side of the binding's EmvTransData (constructor order: transtype, requestAmtPosition, ecashEnable, smEnable, forceOnline, emvFlow, slotType, reserv).
    [JavaClass("com/albetix/cloudpos/aidl/emv/EmvTransData")]
    internal sealed class EmvTransData : JObject
    {
        sbyte transtype, requestAmtPosition, emvFlow, slotType;
        bool ecashEnable, smEnable, forceOnline;
        byte[] reserv;

        public EmvTransData()
        {
        }

        public EmvTransData(sbyte transtype, sbyte requestAmtPosition, bool ecashEnable, bool smEnable, bool forceOnline, sbyte emvFlow, sbyte slotType, byte[] reserv)
        {
            this.transtype = transtype;
            this.requestAmtPosition = requestAmtPosition;
            this.ecashEnable = ecashEnable;
            this.smEnable = smEnable;
            this.forceOnline = forceOnline;
            this.emvFlow = emvFlow;
            this.slotType = slotType;
            this.reserv = reserv;
        }

        public sbyte getTranstype() => transtype;
        public void setTranstype(sbyte value) => transtype = value;
        public sbyte getRequestAmtPosition() => requestAmtPosition;
        public void setRequestAmtPosition(sbyte value) => requestAmtPosition = value;
        public bool isEcashEnable() => ecashEnable;
        public void setEcashEnable(bool value) => ecashEnable = value;
        public bool isSmEnable() => smEnable;
        public void setSmEnable(bool value) => smEnable = value;
        public bool isForceOnline() => forceOnline;
        public void setForceOnline(bool value) => forceOnline = value;
        public sbyte getEmvFlow() => emvFlow;
        public void setEmvFlow(sbyte value) => emvFlow = value;
        public sbyte getSlotType() => slotType;
        public void setSlotType(sbyte value) => slotType = value;
        public byte[] getReserv() => reserv;
        public void setReserv(byte[] value) => reserv = value;
        public int describeContents() => 0;
    }

    [JavaClass("com/albetix/cloudpos/aidl/emv/CardInfo")]
    internal sealed class CardInfo : JObject
    {
        readonly string cardno;

        public CardInfo(string cardno)
        {
            this.cardno = cardno;
        }

        public string getCardno() => cardno;
    }

    [JavaClass("com/albetix/cloudpos/aidl/emv/PCardTransLog")]
    internal sealed class PCardTransLog : JObject
    {
        readonly string date, time, amount, merchant;

        public PCardTransLog(string date, string time, string amount, string merchant)
        {
            this.date = date;
            this.time = time;
            this.amount = amount;
            this.merchant = merchant;
        }

        public string getTransDate() => date;
        public string getTransTime() => time;
        public string getAmount() => amount;
        public string getMerchantName() => merchant;
    }

    [JavaClass("com/albetix/cloudpos/aidl/emv/PCardLoadLog")]
    internal sealed class PCardLoadLog : JObject
    {
        readonly string date, time, before, after;

        public PCardLoadLog(string date, string time, string before, string after)
        {
            this.date = date;
            this.time = time;
            this.before = before;
            this.after = after;
        }

        public string getTransDate() => date;
        public string getTransTime() => time;
        public string getBeforeBalance() => before;
        public string getAfterBalance() => after;
    }
}
