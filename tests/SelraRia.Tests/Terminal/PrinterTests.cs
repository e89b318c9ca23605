/*
 * Prints a receipt through the app's Bluetooth class and an image through the printer service,
 * then checks what the simulated printer recorded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Com.Albetix.Cloudpos.Aidl.Printer;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    public class PrinterTests
    {
        class Listener : AidlPrinterListenerStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();

            public override void OnPrintFinish() => Done.Set();
            public override void OnError(int error) => Done.Set();
        }

        [Fact]
        public void PrintOnPosPrintsTheLinesOnTheTerminalPrinter()
        {
            // The Guid makes the first line unique, so the test can find this receipt among lines
            // printed earlier and check that the following lines come in order.
            var receipt = new List<string> { "Receipt " + System.Guid.NewGuid(), "Coffee\t\t $ 2.50", "", "Total\t\t $ 2.50" };

            new SelraRia.Droid.Bluetooth().PrintÕnPOS(receipt);

            var printed = global::Terminal.Printer.Printed;
            int start = printed.ToList().IndexOf(receipt[0]);
            Assert.True(start >= 0);
            Assert.Equal(receipt, printed.Skip(start).Take(receipt.Count));

            // An image prints its opaque dark pixels as dots: black and white over transparent and dark grey.
            var printer = AidlPrinterStub.AsInterface(DeviceServiceConnection.Connect().Printer);
            // The pixels are given in ARGB: opaque black, opaque white (-1), fully transparent (0)
            // and opaque dark grey, in a 2 by 2 bitmap.
            printer.AddImage(0, Bitmap.CreateBitmap(new[] { unchecked((int)0xFF000000), -1, 0, unchecked((int)0xFF202020) }, 2, 2, Bitmap.Config.Argb8888));
            var listener = new Listener();
            printer.Start(listener);
            Assert.True(listener.Done.Wait(5000));
            Assert.Contains("[image 2x2 8040]", global::Terminal.Printer.Printed);
        }
    }
}
