// Stand-in for the POS terminal's serial ports and its pedestal (the base with more ports): bytes sent are kept; bytes a test feeds in are read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Jvm;

namespace Terminal
{
    // The far end of one serial line, named as the terminal names it (getSerialPort(n) is "ttyS{n}"; the pedestal's are "ttyUSB0", "ttyUSB1").
    public sealed class SerialLine
    {
        static readonly Dictionary<string, SerialLine> lines = new Dictionary<string, SerialLine>();

        readonly List<byte> sent = new List<byte>(), incoming = new List<byte>();

        SerialLine(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public int BaudRate { get; internal set; }

        public static SerialLine Get(string name)
        {
            lock (lines)
            {
                if (!lines.TryGetValue(name, out var l))
                    lines[name] = l = new SerialLine(name);
                return l;
            }
        }

        public byte[] Sent
        {
            get
            {
                lock (sent)
                {
                    return sent.ToArray();
                }
            }
        }

        public void Feed(byte[] data)
        {
            lock (incoming)
            {
                incoming.AddRange(data);
                Monitor.PulseAll(incoming);
            }
        }

        internal void Send(byte[] data)
        {
            lock (sent)
            {
                sent.AddRange(data);
            }
        }

        internal byte[] Read(int timeoutMs)
        {
            lock (incoming)
            {
                var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                while (incoming.Count == 0 && DateTime.UtcNow < until)
                    Monitor.Wait(incoming, until - DateTime.UtcNow);
                var data = incoming.ToArray();
                incoming.Clear();
                return data;
            }
        }
    }

    public static class Pedestal
    {
        public static bool Coupled { get; set; } = true;

        internal static readonly string[] Ports = { "ttyUSB0", "ttyUSB1" };
    }

    [JavaClass("com/albetix/cloudpos/terminal/SerialportBinder", Extends = "com/albetix/cloudpos/aidl/serialport/AidlSerialport$Stub")]
    internal sealed class SerialportBinder : JStub
    {
        static readonly int[] Bauds = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        readonly SerialLine line;
        bool opened, ready;

        public SerialportBinder(string name)
        {
            line = SerialLine.Get(name);
        }

        public bool open() => opened = true;

        public bool close()
        {
            opened = ready = false;
            return true;
        }

        // parity 0 none, 1 odd, 2 even.
        public bool init(int baudrate, sbyte databits, sbyte parity, sbyte stopbits)
        {
            ready = opened && Bauds.Contains(baudrate) && databits >= 5 && databits <= 8 && parity >= 0 && parity <= 2 && (stopbits == 1 || stopbits == 2);
            if (ready)
                line.BaudRate = baudrate;
            return ready;
        }

        public bool sendData(byte[] data, int dataLen)
        {
            if (!ready || data == null || dataLen < 0 || dataLen > data.Length)
                return false;
            line.Send(data.Take(dataLen).ToArray());
            return true;
        }

        public byte[] readData(int timeout) => ready ? line.Read(timeout) : null;
    }

    [JavaClass("com/albetix/cloudpos/terminal/PedestalBinder", Extends = "com/albetix/cloudpos/aidl/pedestal/AidlPedestal$Stub")]
    internal sealed class PedestalBinder : JStub
    {
        readonly PedestalSerialManagerBinder manager = new PedestalSerialManagerBinder();

        public bool isCoupled() => Pedestal.Coupled;

        public JObject getSerialManager() => Pedestal.Coupled ? manager : null;
    }

    [JavaClass("com/albetix/cloudpos/terminal/PedestalSerialManagerBinder", Extends = "com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager$Stub")]
    internal sealed class PedestalSerialManagerBinder : JStub
    {
        readonly Dictionary<string, SerialportBinder> ports = Pedestal.Ports.ToDictionary(p => p, p => new SerialportBinder(p));

        public int getCount() => Pedestal.Coupled ? ports.Count : 0;

        public List<object> enumSerialports() => Pedestal.Coupled ? Pedestal.Ports.Cast<object>().ToList() : new List<object>();

        public JObject getSerialport(string name) => Pedestal.Coupled && name != null && ports.TryGetValue(name, out var p) ? p : null;
    }
}
