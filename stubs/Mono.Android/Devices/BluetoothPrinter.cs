// Stand-in for the phone's paired Bluetooth receipt printer (serial port profile): keeps each job it received, as text.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Devices
{
    public static class BluetoothPrinter
    {
        public const string Name = "BT Receipt Printer";
        public const string Address = "00:11:22:33:44:55";
        const string SerialPortProfile = "00001101-0000-1000-8000-00805f9b34fb";

        static readonly List<string> received = new List<string>();

        public static bool Enabled { get; set; } = true;

        public static bool Paired { get; set; } = true;

        public static bool PoweredOn { get; set; } = true;

        public static IReadOnlyList<string> Received
        {
            get
            {
                lock (received)
                {
                    return received.ToList();
                }
            }
        }

        public static void Clear()
        {
            lock (received)
            {
                received.Clear();
            }
        }

        internal static bool Accepts(string address, string uuid) => Enabled && Paired && PoweredOn && address == Address && uuid == SerialPortProfile;

        internal static void Receive(byte[] data)
        {
            lock (received)
            {
                // Each job is kept as UTF-8 text, so bytes that are not valid UTF-8 come back as
                // replacement characters rather than as sent.
                received.Add(Encoding.UTF8.GetString(data));
            }
        }
    }
}
