// Stand-in for ZXing.Net.Mobile.Forms' scanner page and default overlay: a plain ContentPage showing the overlay texts; a test reads a code with Scan(text).
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerPage : ContentPage
    {
        /// <summary>The page most recently created.</summary>
        public static ZXingScannerPage Last { get; private set; }

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Content = customOverlay;
            IsScanning = true;
            Last = this;
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; }

        /// <summary>The camera reads a code with this text: raises OnScanResult while scanning. Returns whether it was delivered.</summary>
        public bool Scan(string text)
        {
            if (!IsScanning)
                return false;
            OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.QR_CODE));
            return true;
        }
    }

    public class ZXingDefaultOverlay : ContentView
    {
        readonly Label top = new Label();
        readonly Label bottom = new Label();

        public ZXingDefaultOverlay()
        {
            Content = new StackLayout { Children = { top, bottom } };
        }

        public string TopText
        {
            get { return top.Text; }
            set { top.Text = value; }
        }

        public string BottomText
        {
            get { return bottom.Text; }
            set { bottom.Text = value; }
        }
    }
}
