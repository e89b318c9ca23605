// Stand-in for the POS terminal's PIN pad: its key store (master, PIN, MAC and track-data keys), PIN entry from keys a test presses, MAC and encryption.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using Jvm;

namespace Terminal
{
    public static class Pinpad
    {
        // The key types loadWorkKey takes, and the Bundle keys getPin and getMac read.
        public const int KeyTypePin = Keys.Pin, KeyTypeMac = Keys.Mac, KeyTypeTd = Keys.Td;
        public const string PinKeyIndex = "pinKeyIndex", CardNo = "cardNo", MinLength = "minLength", MaxLength = "maxLength", Timeout = "timeout";
        // getPin with Dukpt true encrypts under the DUKPT key of the next key serial number instead of a PIN key.
        public const string Dukpt = "dukpt";
        public const string MacKeyIndex = "macKeyIndex", MacData = "data";

        public static IReadOnlyList<string> Display { get; internal set; } = new string[0];

        // Keys the cardholder presses during getPin: digits, then Confirm or Cancel. False when no PIN entry takes the key.
        public static bool Press(char digit) => PinpadBinder.Instance.Digit(digit);

        public static bool Confirm() => PinpadBinder.Instance.Confirm();

        public static bool Cancel() => PinpadBinder.Instance.Cancel();
    }

    [JavaClass("com/albetix/cloudpos/terminal/PinpadBinder", Extends = "com/albetix/cloudpos/aidl/pinpad/AidlPinpad$Stub")]
    internal sealed class PinpadBinder : JStub
    {
        internal static readonly PinpadBinder Instance = new PinpadBinder();

        readonly Waiting entry = new Waiting();
        readonly StringBuilder pin = new StringBuilder();
        int minLength, maxLength, pinKey, keyboardMode, timeout;
        bool dukpt;
        string cardNo;
        byte[] dukptKey, ksn;

        static bool KeyLength(byte[] key) => key != null && (key.Length == 8 || key.Length == 16 || key.Length == 24);

        static bool Load(int type, int index, byte[] key, byte[] checkValue)
        {
            if (!KeyLength(key) || !Crypto.Checks(key, checkValue))
                return false;
            Keys.Set(type, index, key);
            return true;
        }

        static bool LoadUnder(int type, int index, byte[] under, byte[] data, byte[] checkValue) => under != null && Load(type, index, Crypto.Ecb(under, data, false), checkValue);

        public bool loadMainkey(int keyIndex, byte[] data, byte[] checkValue) => Load(Keys.Main, keyIndex, data, checkValue);

        public bool loadTEK(int idx, byte[] data, byte[] checkValue) => Load(Keys.Tek, idx, data, checkValue);

        public bool loadEncryptMainkey(int tekIndex, int keyId, byte[] data, byte[] checkValue) => LoadUnder(Keys.Main, keyId, Keys.Get(Keys.Tek, tekIndex), data, checkValue);

        public bool loadWorkKey(int masterKeyIndex, int keyType, int keyIndex, byte[] data, byte[] checkValue) =>
            keyType >= Keys.Pin && keyType <= Keys.Td && LoadUnder(keyType, keyIndex, Keys.Get(Keys.Main, masterKeyIndex), data, checkValue);

        public bool loadTWK(int slex, int keyNo, int masterKeyNo, byte[] data, byte[] checkValue) => LoadUnder(Keys.Td, keyNo, Keys.Get(Keys.Main, masterKeyNo), data, checkValue);

        public bool getKeyState(int keyType, int keyIndex) => Keys.Get(keyType, keyIndex) != null;

        // data: the 16-byte initial DUKPT key, then its 10-byte key serial number; checkValue checks the key.
        public bool loadDuKPTkey(byte[] data, byte[] checkValue)
        {
            if (data == null || data.Length != 26 || !Crypto.Checks(data.Take(16).ToArray(), checkValue))
                return false;
            lock (pin)
            {
                dukptKey = data.Take(16).ToArray();
                ksn = data.Skip(16).ToArray();
            }
            return true;
        }

        // The key serial number of the last DUKPT encryption (the loaded one before any).
        public byte[] getDUKPTKsn()
        {
            lock (pin)
            {
                return (byte[])ksn?.Clone();
            }
        }

        // ANSI X9.24 DUKPT: the counter (the serial number's low 21 bits) moves to the next value with at most ten one-bits, and the
        // key comes from the initial key by one non-reversible step per set counter bit, highest first; then the PIN variant.
        byte[] NextDukptPinKey()
        {
            ulong reg = BinaryPrimitives.ReadUInt64BigEndian(ksn.AsSpan(2));
            ulong counter = reg & 0x1FFFFF;
            do
                counter++;
            while (BitOperations.PopCount(counter) > 10);
            if (counter > 0x1FFFFF)
                return null;
            reg = (reg & ~0x1FFFFFUL) | counter;
            BinaryPrimitives.WriteUInt64BigEndian(ksn.AsSpan(2), reg);
            var key = dukptKey;
            ulong shift = reg & ~0x1FFFFFUL;
            for (ulong bit = 0x100000; bit != 0; bit >>= 1)
            {
                if ((counter & bit) != 0)
                    key = NonReversible(key, shift |= bit);
            }
            return Xor(key, Hex.Parse("00000000000000FF00000000000000FF"));
        }

        static byte[] NonReversible(byte[] key, ulong reg)
        {
            var data = new byte[8];
            BinaryPrimitives.WriteUInt64BigEndian(data, reg);
            byte[] Half(byte[] k)
            {
                var right = k.Skip(8).ToArray();
                return Xor(Crypto.Ecb(k.Take(8).ToArray(), Xor(data, right), true), right);
            }
            return Half(Xor(key, Hex.Parse("C0C0C0C000000000C0C0C0C000000000"))).Concat(Half(key)).ToArray();
        }

        static byte[] Xor(byte[] a, byte[] b) => a.Select((x, i) => (byte)(x ^ b[i])).ToArray();
        public byte[] getRandom() => RandomNumberGenerator.GetBytes(8);

        public bool display(string line1, string line2)
        {
            Pinpad.Display = new[] { line1, line2 };
            return true;
        }

        public bool setPinKeyboardMode(int mode)
        {
            keyboardMode = mode;
            return true;
        }

        // Bundle: pinKeyIndex, cardNo, minLength (4), maxLength (12), timeout in ms (60000).
        public void getPin(JBundle bundle, JObject listener)
        {
            bool useDukpt = bundle.getBoolean(Pinpad.Dukpt);
            if (useDukpt ? dukptKey == null : Keys.Get(Keys.Pin, bundle.getInt(Pinpad.PinKeyIndex)) == null)
            {
                VM.Send(listener, "onError", "(I)V", Errors.NoKey);
                return;
            }
            lock (pin)
            {
                pin.Clear();
                pinKey = bundle.getInt(Pinpad.PinKeyIndex);
                dukpt = useDukpt;
                cardNo = bundle.getString(Pinpad.CardNo);
                minLength = bundle.getInt(Pinpad.MinLength) is int min && min > 0 ? min : 4;
                maxLength = bundle.getInt(Pinpad.MaxLength) is int max && max > 0 ? max : 12;
            }
            timeout = bundle.getInt(Pinpad.Timeout) is int t && t > 0 ? t : 60000;
            entry.Start(listener, timeout, l => VM.Send(l, "onError", "(I)V", Errors.Timeout));
        }

        internal bool Digit(char digit)
        {
            if (!entry.Active || !char.IsDigit(digit))
                return false;
            int count;
            lock (pin)
            {
                if (pin.Length >= maxLength)
                    return false;
                count = pin.Append(digit).Length;
            }
            var l = Peek();
            if (l != null)
                VM.Send(l, "onInputKey", "(ILjava/lang/String;)V", count, new string('*', count));
            return l != null;
        }

        JObject Peek()
        {
            var l = entry.Take();
            if (l != null)
                entry.Start(l, timeout, x => VM.Send(x, "onError", "(I)V", Errors.Timeout));
            return l;
        }

        internal bool Confirm()
        {
            lock (pin)
            {
                if (!entry.Active || (pin.Length > 0 && pin.Length < minLength))
                    return false;
            }
            var l = entry.Take();
            if (l == null)
                return false;
            VM.Send(l, "onConfirmInput", "([B)V", (object)PinBlock());
            return true;
        }

        internal bool Cancel()
        {
            var l = entry.Take();
            if (l != null)
                VM.Send(l, "onCancelKeyPress", "()V");
            return l != null;
        }

        public void confirmGetPin() => Confirm();

        public void stopGetPin()
        {
            var l = entry.Take();
            if (l != null)
                VM.Send(l, "onStopGetPin", "()V");
        }

        // ISO 9564 format 0 under the PIN key (or the next DUKPT key); an empty PIN (bypass) gives null.
        byte[] PinBlock()
        {
            lock (pin)
            {
                if (pin.Length == 0)
                    return null;
                var pinField = Hex.Parse(("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F'));
                var digits = new string((cardNo ?? "").Where(char.IsDigit).ToArray());
                var account = (digits.Length > 1 ? digits.Substring(0, digits.Length - 1) : "").PadLeft(12, '0');
                var panField = Hex.Parse("0000" + account.Substring(account.Length - 12));
                var clear = pinField.Select((b, i) => (byte)(b ^ panField[i])).ToArray();
                pin.Clear();
                var key = dukpt ? NextDukptPinKey() : Keys.Get(Keys.Pin, pinKey);
                return key == null ? null : Crypto.Ecb(key, clear, true);
            }
        }

        // Bundle: macKeyIndex and data; the 8-byte CBC-MAC goes into mac.
        public int getMac(JBundle bundle, byte[] mac)
        {
            var key = Keys.Get(Keys.Mac, bundle.getInt(Pinpad.MacKeyIndex));
            var data = bundle.getByteArray(Pinpad.MacData);
            if (key == null)
                return Errors.NoKey;
            if (data == null || mac == null || mac.Length < 8)
                return Errors.BadArgument;
            Array.Copy(Crypto.Mac(key, data), mac, 8);
            return 0;
        }

        // encMode 0 encrypts, 1 decrypts, under the track-data key (or, given, a session key sent under it); returns the length written.
        public int encryptByTdk(int keyIndex, sbyte encMode, byte[] sessionKey, byte[] indata, byte[] outdata)
        {
            var key = Keys.TdKey(keyIndex, sessionKey);
            if (key == null)
                return Errors.NoKey;
            var result = Crypto.Ecb(key, indata, encMode == 0);
            if (outdata == null || outdata.Length < result.Length)
                return Errors.BadArgument;
            Array.Copy(result, outdata, result.Length);
            return result.Length;
        }

        // A random working key: mainKey comes encrypted under the TEK at slex and randEN under that main key; indata is encrypted
        // under the working key into outdata. A PIN working key (bppk) encrypts only a single 8-byte PIN block.
        public bool encryptByRandomWk(int slex, bool bppk, byte[] randEN, byte[] mainKey, byte[] indata, byte[] outdata)
        {
            var tek = Keys.Get(Keys.Tek, slex);
            if (tek == null || !KeyLength(mainKey) || !KeyLength(randEN) || indata == null || (bppk && indata.Length != 8))
                return false;
            var result = Crypto.Ecb(Crypto.Ecb(Crypto.Ecb(tek, mainKey, false), randEN, false), indata, true);
            if (outdata == null || outdata.Length < result.Length)
                return false;
            Array.Copy(result, outdata, result.Length);
            return true;
        }

        public byte[] algorithmCal(int keyType, int keyIndex, int mode, byte[] data)
        {
            var key = Keys.Get(keyType, keyIndex);
            return key == null || data == null ? null : Crypto.Ecb(key, data, mode == 0);
        }

        public bool algorithDecrypt(int keyType, int keyIndex, int mode, byte[] data)
        {
            var key = Keys.Get(keyType, keyIndex);
            if (key == null || data == null || data.Length % 8 != 0)
                return false;
            Array.Copy(Crypto.Ecb(key, data, false), data, data.Length);
            return true;
        }
    }
}
