// Stand-in for the POS terminal's thermal printer: queues lines, prints them on start and tells the listener; keeps what it printed.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jvm;

namespace Terminal
{
    // Test hooks: the lines printed so far, and a paper-out switch.
    public static class Printer
    {
        public const int ErrorPaperOut = 1;

        static readonly List<string> printed = new List<string>();

        public static bool PaperOut { get; set; }

        public static IReadOnlyList<string> Printed
        {
            get
            {
                lock (printed)
                {
                    return printed.ToList();
                }
            }
        }

        public static void Clear()
        {
            lock (printed)
            {
                printed.Clear();
            }
        }

        internal static void Print(IEnumerable<string> lines)
        {
            lock (printed)
            {
                printed.AddRange(lines);
            }
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/PrinterBinder", Extends = "com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub")]
    internal sealed class PrinterBinder : JStub
    {
        readonly List<string> queue = new List<string>();
        int gray;

        public int open() => 0;

        public void close()
        {
            lock (queue)
            {
                queue.Clear();
            }
        }

        public int getPrinterState() => Printer.PaperOut ? Printer.ErrorPaperOut : 0;

        public void setPrinterGray(int action) => gray = action;

        void Add(params string[] lines)
        {
            lock (queue)
            {
                queue.AddRange(lines);
            }
        }

        public void addText(int gravity, int textSize, int typeface, string textMsg) => Add(textMsg);

        public void addLineFeed(int line) => Add(Enumerable.Repeat("", line).ToArray());

        public void goPaper(int distance) => addLineFeed(distance);

        public void addBarcode(int format, int gravity, string code, int width, int height) => Add("[barcode " + code + "]");

        public void addQRCode(int gravity, int size, string qrcode) => Add("[qr " + qrcode + "]");

        public void addImageFile(int gravity, string imagefile) => Add("[image " + System.IO.Path.GetFileName(imagefile) + "]");

        public void addImage(int gravity, JBitmap bitmap) => Add(Dots(bitmap));

        public bool addRuiImage(JBitmap image, int gravity)
        {
            addImage(gravity, image);
            return true;
        }

        // An image prints as dots: a pixel is a dot when opaque and dark (luminance under half); kept as its size and its rows' bits in hex, eight dots a byte.
        static string Dots(JBitmap image)
        {
            int width = image.getWidth(), height = image.getHeight(), rowBytes = (width + 7) / 8;
            var dots = new byte[rowBytes * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int c = image.getPixel(x, y);
                    if ((uint)c >> 24 >= 0x80 && ((c >> 16 & 0xFF) * 299 + (c >> 8 & 0xFF) * 587 + (c & 0xFF) * 114) / 1000 < 0x80)
                        dots[y * rowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }
            return "[image " + width + "x" + height + " " + Hex.Of(dots) + "]";
        }

        // The "Rui" calls fill the same queue; printRuiQueue prints it as start does.
        public bool addRuiText(List<object> printItemObjs)
        {
            Add(printItemObjs.Cast<PrintItemObj>().Select(i => i.getText()).ToArray());
            return true;
        }

        public bool addRuiBarCode(string code, int width, int height, int gravity)
        {
            addBarcode(0, gravity, code, width, height);
            return true;
        }

        public bool addRuiQRCode(string data, int width, int gravity)
        {
            addQRCode(gravity, width, data);
            return true;
        }

        public void printRuiQueue(JObject listener) => start(listener);

        public void printBarCode(int gravity, int format, int width, int height, string code, JObject listener) => Run(new[] { "[barcode " + code + "]" }, listener);

        public void printQrCode(int gravity, int cellWidth, int eccLevel, string code, JObject listener) => Run(new[] { "[qr " + code + "]" }, listener);

        public void printBmp(int returnedPos, int width, int height, JBitmap bitmap, JObject listener) => Run(new[] { Dots(bitmap) }, listener);

        public bool resetQueue()
        {
            close();
            return true;
        }

        public void start(JObject listener)
        {
            string[] lines;
            lock (queue)
            {
                lines = queue.ToArray();
                queue.Clear();
            }
            Run(lines, listener);
        }

        public void printText(List<object> printItemObjs, JObject listener)
        {
            Run(printItemObjs.Cast<PrintItemObj>().Select(i => i.getText()).ToArray(), listener);
        }

        // The print job runs on the printer's own thread; the listener hears onPrintFinish or onError.
        static void Run(string[] lines, JObject listener)
        {
            Task.Run(() =>
            {
                if (Printer.PaperOut)
                {
                    VM.Call(listener, "onError", "(I)V", new object[] { Printer.ErrorPaperOut });
                    return;
                }
                Printer.Print(lines);
                VM.Call(listener, "onPrintFinish", "()V", new object[0]);
            });
        }
    }

    // Java side of the binding's PrintItemObj (a line of text with its size, weight and alignment).
    [JavaClass("com/albetix/cloudpos/aidl/printer/PrintItemObj")]
    internal sealed class PrintItemObj : JObject
    {
        string text;
        int fontSize = 24;
        bool bold;
        int align;

        public PrintItemObj(string text)
        {
            this.text = text;
        }

        public PrintItemObj(string text, int fontSize, bool isBold, int align)
        {
            this.text = text;
            this.fontSize = fontSize;
            bold = isBold;
            this.align = align;
        }

        public string getText() => text;
        public void setText(string value) => text = value;
        public int getFontSize() => fontSize;
        public void setFontSize(int value) => fontSize = value;
        public bool isBold() => bold;
        public void setBold(bool value) => bold = value;
        public int getAlign() => align;
        public void setAlign(int value) => align = value;
        public int describeContents() => 0;
    }
}
