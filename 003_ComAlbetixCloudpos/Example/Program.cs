/*
 * Binds the terminal's device service and waits up to five seconds for the connection callback. It
 * then converts the buzzer, LED and printer binders to their interfaces, queues a small receipt
 * and waits up to ten seconds for the print listener. Returns 0 on success and 1 when the bind or
 * the print fails.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Albetix.Cloudpos.Aidl;
using Com.Albetix.Cloudpos.Aidl.Buzzer;
using Com.Albetix.Cloudpos.Aidl.Led;
using Com.Albetix.Cloudpos.Aidl.Printer;
using Com.Albetix.Cloudpos.Data;

namespace Example
{
    /// <summary>
    /// Binds the terminal's device service, beeps, lights an LED and prints a short receipt.
    /// </summary>
    class Program
    {
        class Connection : Java.Lang.Object, IServiceConnection
        {
            public readonly ManualResetEventSlim Connected = new ManualResetEventSlim();
            public IAidlDeviceService Service;

            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                Service = AidlDeviceServiceStub.AsInterface(service);
                Connected.Set();
            }

            /// <summary>
            /// Nothing is cleared here, so Service keeps the interface received in
            /// OnServiceConnected.
            /// </summary>
            public void OnServiceDisconnected(ComponentName name)
            {
            }
        }

        class PrintListener : AidlPrinterListenerStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public int Error;

            public override void OnError(int error)
            {
                Error = error;
                Done.Set();
            }

            public override void OnPrintFinish()
            {
                Done.Set();
            }
        }

        static int Main()
        {
            var connection = new Connection();
            var intent = new Intent("com.albetix.cloudpos.DEVICE_SERVICE").SetPackage("com.albetix.cloudpos");
            // The wait runs only if BindService accepted the request; either failure ends with
            // exit code 1.
            if (!Application.Context.BindService(intent, connection, Bind.AutoCreate) || !connection.Connected.Wait(5000))
            {
                Console.WriteLine("The device service is not available.");
                return 1;
            }
            var service = connection.Service;

            // Each getter returns a raw binder that must go through the matching stub's
            // AsInterface before its methods can be called.
            var buzzer = AidlBuzzerStub.AsInterface(service.Buzzer);
            Console.WriteLine("Beep: " + buzzer.Beep(BuzzerCode.BuzzerModeSuccess, 200));

            var leds = AidlLedStub.AsInterface(service.Led);
            Console.WriteLine("LED 1 on: " + leds.SetLed(1, true));

            var printer = AidlPrinterStub.AsInterface(service.Printer);
            Console.WriteLine("Printer state: " + printer.PrinterState);
            // AddText, AddQRCode and AddLineFeed only queue content; Start sends it all and
            // reports back through the listener.
            printer.AddText(1, 32, 1, "CloudPOS example");
            printer.AddText(0, 24, 0, "Coffee          2.50");
            printer.AddText(0, 24, 0, "Total           2.50");
            printer.AddQRCode(1, 200, "https://example.invalid/receipt/1");
            printer.AddLineFeed(2);
            var listener = new PrintListener();
            printer.Start(listener);
            // A timeout leaves Error at 0, so the failure message then prints 0; a reported error
            // prints its own code.
            if (!listener.Done.Wait(10000) || listener.Error != 0)
            {
                Console.WriteLine("Printing failed: " + listener.Error);
                return 1;
            }
            Console.WriteLine("Printed. The terminal stand-in's paper reads:");
            foreach (var line in global::Terminal.Printer.Printed)
                Console.WriteLine("  | " + line);
            return 0;
        }
    }
}
