/*
 * Checks both scanning paths of the device service. The camera scanner reports a code shown to the
 * simulated camera through a listener callback, and the decoder reads a QR code straight from a
 * raw greyscale frame.
 */
using System.Threading;
using Android.OS;
using Com.Albetix.Cloudpos.Aidl.Camera;
using Com.Albetix.Cloudpos.Aidl.Decoder;
using Com.Albetix.Cloudpos.Data;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    public class CameraTests
    {
        /// <summary>
        /// Every outcome sets Done, so a test waits on one event and then checks Code, which stays
        /// null unless OnResult ran.
        /// </summary>
        class Listener : AidlCameraScanCodeListenerStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public string Code;

            public override void OnResult(string code)
            {
                Code = code;
                Done.Set();
            }

            public override void OnCancel() => Done.Set();
            public override void OnError(int error) => Done.Set();
            public override void OnTimeout() => Done.Set();
        }

        [Fact]
        public void ScanCodeGetsTheCodeShownToTheCamera()
        {
            var camera = AidlCameraScanCodeStub.AsInterface(DeviceServiceConnection.Connect().CameraManager);
            var bundle = new Bundle();
            // Scan parameters go in the bundle under AidlScanParam.ScanCode: the back camera with
            // a 10000 ms timeout, longer than the 5000 ms the test waits.
            bundle.PutSerializable(AidlScanParam.ScanCode, new AidlScanParam(AidlScanParam.BackCamera, 10000));
            var listener = new Listener();

            camera.ScanCode(bundle, listener);
            Assert.True(global::Terminal.Camera.Show("6001234567890"));

            Assert.True(listener.Done.Wait(5000));
            Assert.Equal("6001234567890", listener.Code);
        }

        [Fact]
        public void DecoderReadsAQrCodeFromAPreviewFrame()
        {
            var decoder = AidlDecoderManagerStub.AsInterface(DeviceServiceConnection.Connect().Decoder);
            var matrix = new ZXing.QrCode.QRCodeWriter().encode("SELRARIA:PAY:42", ZXing.BarcodeFormat.QR_CODE, 160, 160);
            // The frame has one byte per pixel, row-major at y * Width + x, with dark modules as 0
            // and light ones as 255.
            var frame = new byte[matrix.Width * matrix.Height];
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    frame[y * matrix.Width + x] = matrix[x, y] ? (byte)0 : (byte)255;

            Assert.Equal(0, decoder.Init());
            Assert.Equal("SELRARIA:PAY:42", decoder.Decode(frame, matrix.Width, matrix.Height));
            // An all-zero frame holds no code, so Decode returns null.
            Assert.Null(decoder.Decode(new byte[frame.Length], matrix.Width, matrix.Height));
            decoder.Exit();
        }
    }
}
