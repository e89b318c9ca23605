// Stand-in for ZXing.Net.Mobile's camera scanner: Scan answers a ZXing.Result with the text a test put in MobileBarcodeScanner.NextText, or null (backed out).
using System.Threading.Tasks;
using ZXing;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool AutoRotate { get; set; }
        public bool TryHarder { get; set; }
        public bool UseFrontCameraIfAvailable { get; set; }
    }

    public class MobileBarcodeScanner
    {
        static readonly object gate = new object();
        static string nextText;

        /// <summary>Text of the code the next scan reads; taken once. Null means the user backs out.</summary>
        public static string NextText
        {
            get { lock (gate) return nextText; }
            set { lock (gate) nextText = value; }
        }

        public string TopText { get; set; }
        public string BottomText { get; set; }
        public bool UseCustomOverlay { get; set; }

        public Task<Result> Scan()
        {
            return Scan(new MobileBarcodeScanningOptions());
        }

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            string text;
            lock (gate)
            {
                text = nextText;
                nextText = null;
            }
            return Task.FromResult(text == null ? null : new Result(text, null, null, BarcodeFormat.QR_CODE));
        }
    }
}
