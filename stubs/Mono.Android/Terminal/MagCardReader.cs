// Stand-in for the POS terminal's magnetic stripe reader: a search waits for the card a test swipes, and tells the listener its tracks.
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Jvm;

namespace Terminal
{
    public static class MagCardReader
    {
        // A swipe reaches whoever is searching (the EMV kernel's checkCard first, then the reader's own search); false when nobody is.
        public static bool Swipe(string track1, string track2, string track3) =>
            PbocBinder.Instance.FoundMagCard(track1, track2, track3) || MagCardBinder.Instance.Swiped(track1, track2, track3);

        internal static bool Valid(string track2) => track2 != null && Regex.IsMatch(track2.Trim(';', '?'), @"^\d{12,19}=\d{4}");
    }

    [JavaClass("com/albetix/cloudpos/terminal/MagCardBinder", Extends = "com/albetix/cloudpos/aidl/magcard/AidlMagCard$Stub")]
    internal sealed class MagCardBinder : JStub
    {
        internal static readonly MagCardBinder Instance = new MagCardBinder();

        readonly Waiting search = new Waiting();
        bool opened;
        int encryptKey = -1;

        public bool open() => opened = true;

        public bool close()
        {
            opened = false;
            search.Take();
            return true;
        }

        public void searchCard(int timeout, JObject listener) => Search(timeout, listener, -1);

        // Encrypted search: each track comes back as hex, triple-DES encrypted under the pinpad's track-data key keyIndex.
        public void searchEncryptCard(int timeout, sbyte keyIndex, sbyte encryptMode, byte[] random, sbyte tracks, JObject listener)
        {
            if (Keys.Get(Keys.Td, keyIndex) == null)
                VM.Send(listener, "onError", "(I)V", Errors.NoKey);
            else
                Search(timeout, listener, keyIndex);
        }

        void Search(int timeout, JObject listener, int key)
        {
            if (!opened)
            {
                VM.Send(listener, "onError", "(I)V", Errors.NotOpen);
                return;
            }
            encryptKey = key;
            search.Start(listener, timeout, l => VM.Send(l, "onTimeout", "()V"));
        }

        public void stopSearch()
        {
            var l = search.Take();
            if (l != null)
                VM.Send(l, "onCanceled", "()V");
        }

        internal bool Swiped(string track1, string track2, string track3)
        {
            int key = encryptKey;
            var l = search.Take();
            if (l == null)
                return false;
            if (!MagCardReader.Valid(track2))
                VM.Send(l, "onGetTrackFail", "()V");
            else if (key < 0)
                VM.Send(l, "onSuccess", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", new TrackData(track1, track2, track3));
            else
                VM.Send(l, "onSuccess", "([Ljava/lang/String;)V", (object)new[] { track1, track2, track3 }.Select(t => TrackData.Encrypt(t, Keys.Get(Keys.Td, key))).ToArray());
            return true;
        }
    }

    // Java side of the binding's TrackData; given a key, the tracks are kept encrypted and the card number and expiry stay readable.
    [JavaClass("com/albetix/cloudpos/aidl/magcard/TrackData")]
    internal sealed class TrackData : JObject
    {
        readonly string track1, track2, track3, cardno, expiry;

        public TrackData(string track1, string track2, string track3, byte[] key = null)
        {
            var fields = track2.Trim(';', '?').Split('=');
            cardno = fields[0];
            expiry = fields[1].Substring(0, 4);
            this.track1 = key == null ? track1 : Encrypt(track1, key);
            this.track2 = key == null ? track2 : Encrypt(track2, key);
            this.track3 = key == null ? track3 : Encrypt(track3, key);
        }

        // A track as hex of its encryption under the key (zero-padded to 8 bytes).
        internal static string Encrypt(string track, byte[] key) => track == null ? null : Hex.Of(Crypto.Ecb(key, Encoding.ASCII.GetBytes(track), true));

        public string getFirstTrackData() => track1;
        public string getSecondTrackData() => track2;
        public string getThirdTrackData() => track3;
        public string getCardno() => cardno;
        public string getExpiryDate() => expiry;
    }
}
