// Stand-in for Android.Bluetooth, Java.Util.UUID and Java.IO.IOException: the phone's adapter, with the paired receipt printer of Devices.BluetoothPrinter.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsEnabled => Devices.BluetoothPrinter.Enabled;

        public ICollection<BluetoothDevice> BondedDevices => Devices.BluetoothPrinter.Paired ? new[] { new BluetoothDevice(Devices.BluetoothPrinter.Name, Devices.BluetoothPrinter.Address) } : new BluetoothDevice[0];
    }

    public sealed class BluetoothDevice
    {
        internal BluetoothDevice(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }
        public string Address { get; }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this, uuid);
    }

    // An RFCOMM link: what is written between Connect and Close reaches the printer as one job.
    public sealed class BluetoothSocket : IDisposable
    {
        readonly BluetoothDevice device;
        readonly Java.Util.UUID uuid;
        MemoryStream output;

        internal BluetoothSocket(BluetoothDevice device, Java.Util.UUID uuid)
        {
            this.device = device;
            this.uuid = uuid;
        }

        public bool IsConnected => output != null;

        public Stream OutputStream => output ?? throw new Java.IO.IOException("socket not connected");

        public void Connect()
        {
            if (!Devices.BluetoothPrinter.Accepts(device.Address, uuid.ToString()))
                throw new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1");
            output = new MemoryStream();
        }

        /// <summary>
        /// Close is the only place written bytes reach Devices.BluetoothPrinter, whereas an Android
        /// socket sends each write as it happens; a second Close hands over nothing more.
        /// </summary>
        public void Close()
        {
            if (output != null)
                Devices.BluetoothPrinter.Receive(output.ToArray());
            output = null;
        }

        public void Dispose() => Close();
    }
}

namespace Java.Util
{
    public sealed class UUID
    {
        readonly Guid value;

        UUID(Guid value)
        {
            this.value = value;
        }

        /// <summary>
        /// A malformed name throws FormatException from Guid.Parse, unlike Java's UUID.fromString,
        /// which throws IllegalArgumentException; Guid.Parse also accepts braced or unhyphenated
        /// text that Java rejects.
        /// </summary>
        public static UUID FromString(string name) => new UUID(Guid.Parse(name));

        public override string ToString() => value.ToString();
    }
}

namespace Java.IO
{
    public class IOException : Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }
}
