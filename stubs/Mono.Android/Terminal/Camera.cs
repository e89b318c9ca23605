// Stand-in for the POS terminal's camera scanner and barcode decoder: a scan waits for the code a test shows; the decoder reads codes from image bytes (ZXing).
using System.Collections.Generic;
using Jvm;
using ZXing;
using ZXing.Common;

namespace Terminal
{
    public static class Camera
    {
        // The code held in front of the camera reaches the scan in progress; false when none is.
        public static bool Show(string code) => CameraBinder.Instance.Scanned(code);
    }

    [JavaClass("com/albetix/cloudpos/terminal/CameraBinder", Extends = "com/albetix/cloudpos/aidl/camera/AidlCameraScanCode$Stub")]
    internal sealed class CameraBinder : JStub
    {
        internal static readonly CameraBinder Instance = new CameraBinder();

        readonly Waiting scan = new Waiting();

        // Bundle: "scanCode" (AidlScanParam.ScanCode) holds the camera and the timeout in ms.
        public void scanCode(JBundle bundle, JObject listener)
        {
            var param = bundle?.getSerializable("scanCode") as AidlScanParam;
            if (param == null)
            {
                VM.Send(listener, "onError", "(I)V", Errors.BadArgument);
                return;
            }
            scan.Start(listener, param.getTimeOut(), l => VM.Send(l, "onTimeout", "()V"));
        }

        public void stopScan()
        {
            var l = scan.Take();
            if (l != null)
                VM.Send(l, "onCancel", "()V");
        }

        internal bool Scanned(string code)
        {
            var l = scan.Take();
            if (l != null)
                VM.Send(l, "onResult", "(Ljava/lang/String;)V", code);
            return l != null;
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/DecoderBinder", Extends = "com/albetix/cloudpos/aidl/decoder/AidlDecoderManager$Stub")]
    internal sealed class DecoderBinder : JStub
    {
        MultiFormatReader reader;

        public int init()
        {
            reader = new MultiFormatReader();
            reader.Hints = new Dictionary<DecodeHintType, object> { [DecodeHintType.TRY_HARDER] = true };
            return 0;
        }

        public void exit() => reader = null;

        // data: a preview frame whose first width*height bytes are luminance (NV21/YUV420); null when no code is found.
        public string decode(byte[] data, int width, int height)
        {
            if (reader == null || data == null || data.Length < width * height)
                return null;
            var source = new PlanarYUVLuminanceSource(data, width, height, 0, 0, width, height, false);
            return reader.decodeWithState(new BinaryBitmap(new HybridBinarizer(source)))?.Text;
        }
    }

    [JavaClass("com/albetix/cloudpos/data/AidlScanParam", Implements = new[] { "java/io/Serializable" })]
    internal sealed class AidlScanParam : JObject
    {
        readonly int cameraId, timeOut;

        public AidlScanParam(int cameraId, int timeOut)
        {
            this.cameraId = cameraId;
            this.timeOut = timeOut;
        }

        public int getCameraId() => cameraId;
        public int getTimeOut() => timeOut;
    }
}
