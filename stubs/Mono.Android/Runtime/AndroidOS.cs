// Stand-in for Android.OS and Android.Graphics types the binding names: binders, parcels, bundles, parcelables and bitmaps.
using System;
using Android.Runtime;
using Java.Interop;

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
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
