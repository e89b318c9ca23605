// Stand-in for Android.OS and Android.Graphics types the binding names: binders, parcels, bundles, parcelables and bitmaps.
using System;
using Android.Runtime;
using Java.Interop;
using Jvm;

namespace Android.OS
{
    [Register("android/os/IInterface", "", "Android.OS.IInterfaceInvoker")]
    public interface IInterface : IJavaObject, IJavaPeerable
    {
        IBinder AsBinder();
    }

    [Register("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
    public interface IBinder : IJavaObject, IJavaPeerable
    {
    }

    [Register("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
    public interface IParcelable : IJavaObject, IJavaPeerable
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    [Register("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
    public interface IParcelableCreator : IJavaObject, IJavaPeerable
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    [Register("android/os/Binder", DoNotGenerateAcw = true)]
    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() : base()
        {
        }

        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/os/Parcel", DoNotGenerateAcw = true)]
    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Graphics
{
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed unsafe class Bitmap : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("android/graphics/Bitmap", typeof(Bitmap));

        internal Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers => _members;

        // colors: ARGB values row by row. Only ARGB_8888 is kept, so the config stays on this side.
        public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config)
        {
            IntPtr c = JNIEnv.NewArray(colors);
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(c);
            args[1] = new JniArgumentValue(width);
            args[2] = new JniArgumentValue(height);
            args[3] = new JniArgumentValue(IntPtr.Zero);
            var r = _members.StaticMethods.InvokeObjectMethod("createBitmap.([IIILandroid/graphics/Bitmap$Config;)Landroid/graphics/Bitmap;", args);
            JNIEnv.DeleteLocalRef(c);
            return GetObject<Bitmap>(r.Handle, JniHandleOwnership.TransferLocalRef);
        }

        public sealed class Config
        {
            Config()
            {
            }

            public static Config Argb8888 { get; } = new Config();
        }
    }
}

namespace Jvm
{
    [JavaClass("android/graphics/Bitmap")]
    internal sealed class JBitmap : JObject
    {
        readonly int width, height;
        readonly int[] pixels;

        JBitmap(int[] pixels, int width, int height)
        {
            this.pixels = pixels;
            this.width = width;
            this.height = height;
        }

        public static JBitmap createBitmap(int[] colors, int width, int height, JObject config)
        {
            // Like Android, this rejects sizes of zero or less and too few colors, but it throws
            // ArgumentException rather than Java.Lang.IllegalArgumentException; config is ignored
            // and colors is copied, so the pixels are exactly the ints passed in.
            if (colors == null || width <= 0 || height <= 0 || colors.Length < width * height)
                throw new ArgumentException("java.lang.IllegalArgumentException: createBitmap");
            return new JBitmap((int[])colors.Clone(), width, height);
        }

        public int getWidth() => width;
        public int getHeight() => height;
        /// <summary>
        /// There is no range check here: Android throws IllegalArgumentException for x or y outside
        /// the bitmap, while this reads pixels[y * width + x], so x = width on a 4x4 bitmap returns
        /// the first pixel of the next row.
        /// </summary>
        public int getPixel(int x, int y) => pixels[y * width + x];
    }
}
