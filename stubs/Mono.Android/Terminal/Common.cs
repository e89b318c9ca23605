// Stand-in for what the POS terminal's devices share: cards a test puts in the readers, key crypto, and waiting for a card or key with a timeout.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Jvm;

namespace Terminal
{
    // A contact or contactless chip card: its answer to reset and its answers to APDUs.
    public class SmartCard
    {
        public SmartCard(byte[] atr, Func<byte[], byte[]> answer)
        {
            Atr = atr;
            Answer = answer;
        }

        public byte[] Atr { get; }
        public Func<byte[], byte[]> Answer { get; protected set; }
    }

    // A Mifare Classic 1K card (16 sectors of 4 blocks; key A and key B per sector), optionally with a CPU (ISO 14443-4) part.
    public class RfCard
    {
        public RfCard(byte[] uid, SmartCard cpu = null)
        {
            Uid = uid;
            Cpu = cpu;
            for (int s = 0; s < 16; s++)
            {
                KeyA[s] = Enumerable.Repeat((byte)0xFF, 6).ToArray();
                KeyB[s] = Enumerable.Repeat((byte)0xFF, 6).ToArray();
            }
        }

        public byte[] Uid { get; }
        public SmartCard Cpu { get; }
        public byte[][] Blocks { get; } = Enumerable.Range(0, 64).Select(_ => new byte[16]).ToArray();
        public byte[][] KeyA { get; } = new byte[16][];
        public byte[][] KeyB { get; } = new byte[16][];

        // Mifare value block layout: value, ~value, value (little-endian), then addr, ~addr, addr, ~addr.
        public static byte[] ValueBlock(int value, byte addr)
        {
            var v = BitConverter.GetBytes(value);
            var b = new byte[16];
            Array.Copy(v, 0, b, 0, 4);
            Array.Copy(v.Select(x => (byte)~x).ToArray(), 0, b, 4, 4);
            Array.Copy(v, 0, b, 8, 4);
            b[12] = addr;
            b[13] = (byte)~addr;
            b[14] = addr;
            b[15] = (byte)~addr;
            return b;
        }

        public static int? ValueOf(byte[] block)
        {
            int v = BitConverter.ToInt32(block, 0);
            return BitConverter.ToInt32(block, 8) == v && BitConverter.ToInt32(block, 4) == ~v ? v : (int?)null;
        }
    }

    // A Mifare Ultralight-type memory tag (7-byte UID): 16 pages of 4 bytes, the UID and its check bytes in pages 0-2, user data from page 4.
    public class MemoryTag : RfCard
    {
        public MemoryTag(byte[] uid) : base(uid)
        {
            Array.Copy(uid, Pages, 3);
            Pages[3] = (byte)(0x88 ^ uid[0] ^ uid[1] ^ uid[2]);
            Array.Copy(uid, 3, Pages, 4, 4);
            Pages[8] = (byte)(uid[3] ^ uid[4] ^ uid[5] ^ uid[6]);
        }

        public byte[] Pages { get; } = new byte[64];
    }

    // A contact memory card (the CPUCard.CPUCardType kinds): its memory and its programming password.
    public class MemoryCard
    {
        public MemoryCard(int type, byte[] atr, byte[] memory, byte[] password)
        {
            Type = type;
            Atr = atr;
            Memory = memory;
            Password = password;
        }

        public int Type { get; }
        public byte[] Atr { get; }
        public byte[] Memory { get; }
        public byte[] Password { get; internal set; }
    }

    // Error codes the stand-in's devices give to listeners and in return values.
    public static class Errors
    {
        public const int NotOpen = -1;
        public const int NoCard = -2;
        public const int NoKey = -3;
        public const int AuthFailed = -4;
        public const int NotAuthenticated = -5;
        public const int BadValueBlock = -6;
        public const int BadPassword = -7;
        public const int BadArgument = -8;
        public const int Busy = -9;
        public const int Timeout = -10;
        public const int NoApplication = -11;
    }

    // The pinpad's key store, which the card readers' encrypted reads use too.
    internal static class Keys
    {
        public const int Main = 0, Pin = 1, Mac = 2, Td = 3, Tek = 4;

        static readonly System.Collections.Generic.Dictionary<(int, int), byte[]> keys = new System.Collections.Generic.Dictionary<(int, int), byte[]>();

        public static void Set(int type, int index, byte[] key)
        {
            lock (keys)
            {
                keys[(type, index)] = key;
            }
        }

        public static byte[] Get(int type, int index)
        {
            lock (keys)
            {
                return keys.TryGetValue((type, index), out var k) ? k : null;
            }
        }

        // The track-data key at index, or, given, the session key sent under it.
        public static byte[] TdKey(int index, byte[] sessionKey)
        {
            var key = Get(Td, index);
            return key != null && sessionKey != null && sessionKey.Length > 0 ? Crypto.Ecb(key, sessionKey, false) : key;
        }
    }

    public static class Hex
    {
        public static string Of(byte[] data) => data == null ? null : Convert.ToHexString(data);

        public static byte[] Parse(string hex) => Convert.FromHexString(hex);
    }

    internal static class Crypto
    {
        // Double-length keys run as K1K2K1 triple DES (this machine's OpenSSL takes only 24-byte triple-DES keys).
        // K1 = K2 leaves DES under K3, K2 = K3 DES under K1: run as that single DES, as .NET refuses such "weak" triple-DES keys.
        static SymmetricAlgorithm Algorithm(byte[] key)
        {
            var k = key.Length == 16 ? key.Concat(key.Take(8)).ToArray() : key;
            if (k.Length == 24 && TripleDES.IsWeakKey(k))
                k = TripleDES.IsWeakKey(k.Take(16).ToArray()) ? k.Skip(16).ToArray() : k.Take(8).ToArray();
            SymmetricAlgorithm alg = k.Length == 8 ? DES.Create() : TripleDES.Create();
            alg.Key = k;
            return alg;
        }

        // ECB with DES for 8-byte keys, triple DES for 16/24-byte keys; data padded with zeros to 8 bytes.
        public static byte[] Ecb(byte[] key, byte[] data, bool encrypt)
        {
            var padded = new byte[(data.Length + 7) / 8 * 8];
            Array.Copy(data, padded, data.Length);
            using (var alg = Algorithm(key))
            {
                return encrypt ? alg.EncryptEcb(padded, PaddingMode.None) : alg.DecryptEcb(padded, PaddingMode.None);
            }
        }

        // CBC-MAC (ANSI X9.9 style): the last block of the CBC encryption of the zero-padded data.
        public static byte[] Mac(byte[] key, byte[] data)
        {
            var padded = new byte[Math.Max(8, (data.Length + 7) / 8 * 8)];
            Array.Copy(data, padded, data.Length);
            using (var alg = Algorithm(key))
            {
                var c = alg.EncryptCbc(padded, new byte[8], PaddingMode.None);
                return c.Skip(c.Length - 8).ToArray();
            }
        }

        public static byte[] CheckValue(byte[] key) => Ecb(key, new byte[8], true).Take(4).ToArray();

        public static bool Checks(byte[] key, byte[] checkValue) => checkValue == null || checkValue.Length == 0 || CheckValue(key).Take(checkValue.Length).SequenceEqual(checkValue);
    }

    // One listener waiting for a device event, with a timeout in milliseconds; the event or the timeout takes it.
    internal sealed class Waiting
    {
        readonly object gate = new object();
        JObject listener;
        CancellationTokenSource cts;

        public bool Active
        {
            get
            {
                lock (gate)
                {
                    return listener != null;
                }
            }
        }

        public void Start(JObject l, int timeoutMs, Action<JObject> onTimeout)
        {
            var mine = new CancellationTokenSource();
            lock (gate)
            {
                cts?.Cancel();
                listener = l;
                cts = mine;
            }
            if (timeoutMs > 0)
            {
                Task.Delay(timeoutMs, mine.Token).ContinueWith(t =>
                {
                    JObject expired = null;
                    lock (gate)
                    {
                        if (!t.IsCanceled && cts == mine)
                        {
                            expired = listener;
                            listener = null;
                            cts = null;
                        }
                    }
                    if (expired != null)
                        onTimeout(expired);
                });
            }
        }

        public JObject Take()
        {
            lock (gate)
            {
                var l = listener;
                listener = null;
                cts?.Cancel();
                cts = null;
                return l;
            }
        }
    }
}
