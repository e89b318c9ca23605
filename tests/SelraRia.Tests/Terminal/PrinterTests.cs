using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    public class PrinterTests
    {
        [Fact]
        public void PrintOnPosPrintsTheLinesOnTheTerminalPrinter()
        {
            var receipt = new List<string> { "Receipt " + System.Guid.NewGuid(), "Coffee\t\t $ 2.50", "", "Total\t\t $ 2.50" };

            new SelraRia.Droid.Bluetooth().PrintÕnPOS(receipt);

            var printed = global::Terminal.Printer.Printed;
            int start = printed.ToList().IndexOf(receipt[0]);
            Assert.True(start >= 0);
            Assert.Equal(receipt, printed.Skip(start).Take(receipt.Count));
        }
    }
}
