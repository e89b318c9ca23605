/*
 * Prints receipt text in one of two ways. Imprimir writes raw UTF-8 bytes to the first paired
 * Bluetooth device over an RFCOMM socket. PrintÕnPOS queues lines on the terminal's printer and
 * blocks until its listener reports finish or error. The terminal's device service is bound on
 * first use under a static lock and cached in a static field. The connection callback clears that
 * field on disconnect, so the next print binds again. Every failure surfaces as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Com.Albetix.Cloudpos.Aidl;
using Com.Albetix.Cloudpos.Aidl.Printer;
using SelraRia.Effects;

namespace SelraRia.Droid
{
    /// <summary>
    /// Prints the app's receipts: Imprimir on the phone's paired Bluetooth printer, PrintÕnPOS on the
    /// POS terminal's own printer through its device service. Both throw when the printer fails, so
    /// the caller shows the error and keeps the sale open.
    /// </summary>
    public class Bluetooth : IBluetooth
    {
        const string DeviceServiceAction = "com.albetix.cloudpos.DEVICE_SERVICE";
        const string DeviceServicePackage = "com.albetix.cloudpos";
        /// <summary>
        /// One limit shared by the service bind and the print result; a wait longer than 30 seconds
        /// counts as failure.
        /// </summary>
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// The service record that the RFCOMM socket connects to on the paired device.
        /// </summary>
        static readonly Java.Util.UUID SerialPortProfile = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
        /// <summary>
        /// Guards deviceService, which DeviceService sets and OnServiceDisconnected clears from a
        /// callback.
        /// </summary>
        static readonly object gate = new object();
        static IAidlDeviceService deviceService;

        public void Imprimir(string text)
        {
            var adapter = BluetoothAdapter.DefaultAdapter;
            if (adapter == null || !adapter.IsEnabled)
                throw new Exception("Bluetooth is off.");
            // The first bonded device is taken as the printer; with none paired this throws before
            // any socket is made.
            var printer = adapter.BondedDevices.FirstOrDefault() ?? throw new Exception("No Bluetooth printer is paired.");
            using (var socket = printer.CreateRfcommSocketToServiceRecord(SerialPortProfile))
            {
                // Connect blocks until the link is up; the using block closes the socket after the
                // flush, which ends the connection.
                socket.Connect();
                var bytes = Encoding.UTF8.GetBytes(text);
                socket.OutputStream.Write(bytes, 0, bytes.Length);
                socket.OutputStream.Flush();
            }
        }

        public void PrintÕnPOS(List<string> lines)
        {
            // On first use this may block for up to Timeout while the device service is bound.
            var printer = AidlPrinterStub.AsInterface(DeviceService.Printer);
            // Every line is queued with the same fixed arguments; nothing prints until Start is
            // called.
            foreach (var line in lines)
                printer.AddText(0, 24, 0, line);
            var listener = new PrintListener();
            printer.Start(listener);
            // Wait returns false on timeout; the listener's Error is read only after Done has been
            // set.
            if (!listener.Done.Wait(Timeout))
                throw new TimeoutException("The POS printer did not answer.");
            if (listener.Error != 0)
                throw new Exception("POS printer error " + listener.Error + ".");
        }

        // Binds the terminal's device service once, as an Android app does, and keeps its interface.
        static IAidlDeviceService DeviceService
        {
            get
            {
                lock (gate)
                {
                    if (deviceService == null)
                    {
                        var connection = new Connection();
                        var intent = new Intent(DeviceServiceAction).SetPackage(DeviceServicePackage);
                        // Throws if the bind request is refused or the connection callback does
                        // not arrive within Timeout; deviceService then stays null, so the next
                        // call tries again.
                        if (!Application.Context.BindService(intent, connection, Bind.AutoCreate) || !connection.Connected.Wait(Timeout))
                            throw new Exception("The POS device service is not available.");
                        deviceService = connection.Service;
                    }
                    return deviceService;
                }
            }
        }

        class Connection : Java.Lang.Object, IServiceConnection
        {
            public readonly ManualResetEventSlim Connected = new ManualResetEventSlim();
            public IAidlDeviceService Service;

            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                Service = AidlDeviceServiceStub.AsInterface(service);
                Connected.Set();
            }

            public void OnServiceDisconnected(ComponentName name)
            {
                lock (gate)
                {
                    // Clears the cache under the same lock, so the next DeviceService access binds
                    // afresh instead of reusing a dead interface.
                    deviceService = null;
                }
            }
        }

        class PrintListener : AidlPrinterListenerStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public int Error;

            public override void OnError(int error)
            {
                // Error is written before Done is set, so PrintÕnPOS sees the code once its Wait
                // returns true.
                Error = error;
                Done.Set();
            }

            public override void OnPrintFinish()
            {
                Done.Set();
            }
        }
    }
}
