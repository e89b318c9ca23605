/*
 * Checks a terminal serial port and a pedestal's USB serial ports against the simulated lines in
 * Terminal.SerialLine. These lines record the bytes sent and feed bytes back to be read.
 */
using System.Text;
using Com.Albetix.Cloudpos.Aidl.Pedestal;
using Com.Albetix.Cloudpos.Aidl.Serialport;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    public class SerialPortTests
    {
        [Fact]
        public void SerialPortSendsAndReadsBytes()
        {
            var port = AidlSerialportStub.AsInterface(DeviceServiceConnection.Connect().GetSerialPort(1));
            var line = Pos.SerialLine.Get("ttyS1");

            Assert.True(port.Open());
            // A baud rate of 12345 is refused, while 115200 is accepted.
            Assert.False(port.Init(12345, 8, 0, 1));
            Assert.True(port.Init(115200, 8, 0, 1));
            Assert.True(port.SendData(Encoding.ASCII.GetBytes("PING\r\n"), 6));
            // Sent keeps everything written to the line, so only its end is checked.
            Assert.EndsWith("PING\r\n", Encoding.ASCII.GetString(line.Sent));
            line.Feed(Encoding.ASCII.GetBytes("PONG"));
            Assert.Equal("PONG", Encoding.ASCII.GetString(port.ReadData(1000)));
            // With nothing more fed, ReadData returns an empty array rather than null.
            Assert.Empty(port.ReadData(50));
            Assert.True(port.Close());
        }

        [Fact]
        public void PedestalListsItsPortsAndOpensOne()
        {
            var pedestal = AidlPedestalStub.AsInterface(DeviceServiceConnection.Connect().Pedestal);

            Assert.True(pedestal.IsCoupled);
            var manager = AidlPedestalSerialManagerStub.AsInterface(pedestal.SerialManager);
            Assert.Equal(new[] { "ttyUSB0", "ttyUSB1" }, manager.EnumSerialports());
            var port = AidlSerialportStub.AsInterface(manager.GetSerialport("ttyUSB1"));
            Assert.True(port.Open());
            Assert.True(port.Init(9600, 8, 2, 1));
            Assert.True(port.SendData(new byte[] { 0x02, 0x41, 0x03 }, 3));
            // Here Sent must hold exactly these three bytes, so nothing else may have been written
            // to ttyUSB1 before.
            Assert.Equal(new byte[] { 0x02, 0x41, 0x03 }, Pos.SerialLine.Get("ttyUSB1").Sent);
        }
    }
}
