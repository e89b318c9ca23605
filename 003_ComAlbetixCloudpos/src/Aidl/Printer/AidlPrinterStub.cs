/*
 * Exposes a Java Binder-based printer interface to .NET in both directions. AidlPrinterStub is an
 * abstract Binder that managed code subclasses to implement the interface. Java calls arrive at
 * static n_ callbacks, which find the managed peer, turn JNI handles into managed values and call
 * the abstract members. The nested Proxy works the other way: it packs managed arguments into
 * JniArgumentValue arrays and invokes the Java methods through its own _members table. Local
 * references made for strings and lists are released in finally blocks, and GC.KeepAlive holds
 * Java-backed arguments until each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Printer
{
    /// <summary>
    /// Managed base for the Java Stub class named in the attribute. DoNotGenerateAcw makes the
    /// build use that existing Java class instead of producing a wrapper for this type. It derives
    /// from Binder and implements IAidlPrinter, so a concrete subclass must override every abstract
    /// member below. Java reaches those overrides only through the connector methods named as the
    /// third Register argument on each member.
    /// </summary>
    [global::Android.Runtime.Register("com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub", DoNotGenerateAcw = true)]
    public abstract class AidlPrinterStub : global::Android.OS.Binder, IAidlPrinter
    {
        /// <summary>
        /// The JNI signature (IILjava/lang/String;II)V reads as int, int, String, int, int,
        /// returning void. n_AddBarcode_IILjava_lang_String_II unpacks those five values in that
        /// order before calling this override.
        /// </summary>
        [global::Android.Runtime.Register("addBarcode", "(IILjava/lang/String;II)V", "GetAddBarcode_IILjava_lang_String_IIHandler")]
        public abstract void AddBarcode(int p0, int p1, string p2, int p3, int p4);

        /// <summary>
        /// (ILandroid/graphics/Bitmap;)V: an int, then a Bitmap, and no result. The Bitmap arrives
        /// wrapped around a reference that the Java caller keeps (DoNotTransfer).
        /// </summary>
        [global::Android.Runtime.Register("addImage", "(ILandroid/graphics/Bitmap;)V", "GetAddImage_ILandroid_graphics_Bitmap_Handler")]
        public abstract void AddImage(int p0, global::Android.Graphics.Bitmap p1);

        /// <summary>
        /// (ILjava/lang/String;)V: an int, then a string that JNIEnv.GetString converts from the
        /// Java string before this override runs.
        /// </summary>
        [global::Android.Runtime.Register("addImageFile", "(ILjava/lang/String;)V", "GetAddImageFile_ILjava_lang_String_Handler")]
        public abstract void AddImageFile(int p0, string p1);

        /// <summary>
        /// (I)V: a single int that n_AddLineFeed_I passes straight through without conversion.
        /// </summary>
        [global::Android.Runtime.Register("addLineFeed", "(I)V", "GetAddLineFeed_IHandler")]
        public abstract void AddLineFeed(int p0);

        /// <summary>
        /// (IILjava/lang/String;)V: two ints, then a string, in that order, with no result.
        /// </summary>
        [global::Android.Runtime.Register("addQRCode", "(IILjava/lang/String;)V", "GetAddQRCode_IILjava_lang_String_Handler")]
        public abstract void AddQRCode(int p0, int p1, string p2);

        /// <summary>
        /// Unlike AddBarcode, the string comes first here, and the method returns a Java boolean
        /// (Z). n_AddRuiBarCode_Ljava_lang_String_III hands that value back to the Java caller
        /// unchanged.
        /// </summary>
        [global::Android.Runtime.Register("addRuiBarCode", "(Ljava/lang/String;III)Z", "GetAddRuiBarCode_Ljava_lang_String_IIIHandler")]
        public abstract bool AddRuiBarCode(string p0, int p1, int p2, int p3);

        /// <summary>
        /// (Landroid/graphics/Bitmap;I)Z: the Bitmap first, then an int. The bool result goes back
        /// to Java as it is.
        /// </summary>
        [global::Android.Runtime.Register("addRuiImage", "(Landroid/graphics/Bitmap;I)Z", "GetAddRuiImage_Landroid_graphics_Bitmap_IHandler")]
        public abstract bool AddRuiImage(global::Android.Graphics.Bitmap p0, int p1);

        /// <summary>
        /// (Ljava/lang/String;II)Z: a string and two ints, with a boolean result returned to Java.
        /// </summary>
        [global::Android.Runtime.Register("addRuiQRCode", "(Ljava/lang/String;II)Z", "GetAddRuiQRCode_Ljava_lang_String_IIHandler")]
        public abstract bool AddRuiQRCode(string p0, int p1, int p2);

        /// <summary>
        /// Java passes a java.util.List. The override receives it as an IList&lt;PrintItemObj&gt;
        /// that JavaList.FromJniHandle builds around the caller's reference, and its bool result
        /// returns to Java.
        /// </summary>
        [global::Android.Runtime.Register("addRuiText", "(Ljava/util/List;)Z", "GetAddRuiText_Ljava_util_List_Handler")]
        public abstract bool AddRuiText(global::System.Collections.Generic.IList<PrintItemObj> p0);

        /// <summary>
        /// (IIILjava/lang/String;)V: three ints, then a string, with no result.
        /// </summary>
        [global::Android.Runtime.Register("addText", "(IIILjava/lang/String;)V", "GetAddText_IIILjava_lang_String_Handler")]
        public abstract void AddText(int p0, int p1, int p2, string p3);

        /// <summary>
        /// ()V: no arguments and no result. The callback only resolves the peer and calls this
        /// override.
        /// </summary>
        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public abstract void Close();

        /// <summary>
        /// (I)V: one int, passed through unchanged by n_GoPaper_I.
        /// </summary>
        [global::Android.Runtime.Register("goPaper", "(I)V", "GetGoPaper_IHandler")]
        public abstract void GoPaper(int p0);

        /// <summary>
        /// ()I: returns a Java int. n_Open forwards the override's value without change.
        /// </summary>
        [global::Android.Runtime.Register("open", "()I", "GetOpenHandler")]
        public abstract int Open();

        /// <summary>
        /// Takes six arguments: four ints, a string at index 4 and an IAidlPrinterListener at index
        /// 5. The listener is resolved from its Java reference with GetObject before this override
        /// runs.
        /// </summary>
        [global::Android.Runtime.Register("printBarCode", "(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public abstract void PrintBarCode(int p0, int p1, int p2, int p3, string p4, IAidlPrinterListener p5);

        /// <summary>
        /// Takes three ints, a Bitmap and a listener. The matching n_ callback unpacks them in
        /// signature order.
        /// </summary>
        [global::Android.Runtime.Register("printBmp", "(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public abstract void PrintBmp(int p0, int p1, int p2, global::Android.Graphics.Bitmap p3, IAidlPrinterListener p4);

        /// <summary>
        /// Takes three ints, a string at index 3 and a listener. Compared with PrintBarCode, there
        /// is one int fewer before the string.
        /// </summary>
        [global::Android.Runtime.Register("printQrCode", "(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public abstract void PrintQrCode(int p0, int p1, int p2, string p3, IAidlPrinterListener p4);

        /// <summary>
        /// Takes only a listener, which arrives as a single JNI reference resolved with GetObject.
        /// </summary>
        [global::Android.Runtime.Register("printRuiQueue", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public abstract void PrintRuiQueue(IAidlPrinterListener p0);

        /// <summary>
        /// Takes a Java list of PrintItemObj and a listener. Both are wrapped from references that
        /// the Java caller keeps.
        /// </summary>
        [global::Android.Runtime.Register("printText", "(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public abstract void PrintText(global::System.Collections.Generic.IList<PrintItemObj> p0, IAidlPrinterListener p1);

        /// <summary>
        /// ()Z: no arguments and a boolean result.
        /// </summary>
        [global::Android.Runtime.Register("resetQueue", "()Z", "GetResetQueueHandler")]
        public abstract bool ResetQueue();

        /// <summary>
        /// (I)V: one int, passed through unchanged.
        /// </summary>
        [global::Android.Runtime.Register("setPrinterGray", "(I)V", "GetSetPrinterGray_IHandler")]
        public abstract void SetPrinterGray(int p0);

        /// <summary>
        /// Takes only a listener, like PrintRuiQueue, and uses the same callback shape
        /// (_JniMarshal_PPL_V).
        /// </summary>
        [global::Android.Runtime.Register("start", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public abstract void Start(IAidlPrinterListener p0);
        
        /// <summary>
        /// Java sees this property as the getter getPrinterState with signature ()I. That is why
        /// the Register attribute sits on the accessor and not on the property.
        /// </summary>
        public abstract int PrinterState {
            [global::Android.Runtime.Register("getPrinterState", "()I", "GetGetPrinterStateHandler")]
            get;
        }


        /// <summary>
        /// Raw JNI class handle of the Java Stub class, read from the shared _members table. It is
        /// the same value that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Peer member table bound to the Java Stub class and this managed type. Every call in this
        /// class made through InstanceMethods or StaticMethods looks up its method ID here by a
        /// "name.signature" key, such as "asInterface.(Landroid/os/IBinder;)Lcom/.../AidlPrinter;".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub", typeof(AidlPrinterStub));

        /// <summary>
        /// Makes the runtime resolve instance calls on this object against the Stub table built
        /// above, not against the Binder base class table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Java class handle that the runtime uses for this type. It is paired with ThresholdType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type recorded in _members, reported together with ThresholdClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object. transfer tells whether this wrapper takes over the JNI
        /// reference or leaves it with the caller.
        /// </summary>
        protected AidlPrinterStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java peer for a new managed instance. The base call starts with a zero
        /// handle, so the steps below decide whether a Java object still has to be made.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AidlPrinterStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the Java side constructed the object first and the
            // runtime is now building its managed peer. Creating another Java instance here would
            // give one managed object two Java peers, so the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            // Starts creating the Java instance for the runtime type GetType(), so subclasses get
            // their own class, using the no-argument signature ()V.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Stores the returned local reference as this object's handle. TransferLocalRef gives
            // the wrapper ownership of it, so no separate delete follows. This must come before
            // FinishCreateInstance, which works on this object's handle.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction of the Java object now bound to this wrapper, using the same
            // ()V signature.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached delegate for asBinder. It stays null until GetAsBinderHandler first runs, and is
        /// then reused for every later request.
        /// </summary>
        static Delegate cb_asBinder;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in AsBinder's Register attribute. The runtime calls it to get the native
        /// entry point when it binds the Java method to managed code, and CreateDelegate wraps
        /// n_AsBinder for that use.
        /// </summary>
        static Delegate GetAsBinderHandler ()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Java-to-managed entry for asBinder. It resolves the managed peer from the borrowed this
        /// reference, calls the virtual AsBinder, and returns a new local reference for Java to use
        /// as the result.
        /// </summary>
        static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java asBinder of this object. It is virtual, so a subclass may return another
        /// binder, which n_AsBinder then hands to Java.
        /// </summary>
        [global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder AsBinder ()
        {
            // The local reference from the Java call goes to GetObject with TransferLocalRef, so
            // the IBinder wrapper owns it and nothing is deleted here.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static helper that passes a binder to the Java Stub's asInterface and returns the result
        /// as an IAidlPrinter wrapper. No managed override exists, so the Java implementation alone
        /// decides what object comes back.
        /// </summary>
        [global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/printer/AidlPrinter;", "")]
        public static unsafe IAidlPrinter AsInterface (global::Android.OS.IBinder p0)
        {
            // Lookup key in the form name.signature, matched against the static method table of
            // _members.
            const string __id = "asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/printer/AidlPrinter;";
            try {
                var __args = stackalloc JniArgumentValue[1];
                // A null binder is sent as a zero handle, which Java sees as null. Otherwise the
                // cast to Java.Lang.Object exposes the JNI handle. For example, AsInterface(null)
                // sends IntPtr.Zero as its only argument.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Invokes the static Java method. The result is a local reference to whatever
                // asInterface returned.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Wraps that reference as IAidlPrinter and gives ownership of the local reference
                // to the wrapper.
                return global::Java.Lang.Object.GetObject<IAidlPrinter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps p0 reachable until the Java call ends, so the handle read above is not
                // released by collection in the middle of the call.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached delegate for the onTransact callback, built once when first requested.
        /// </summary>
        static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by OnTransact's Register attribute. It creates the n_OnTransact delegate
        /// on first use and returns the cached one afterwards.
        /// </summary>
        static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
                cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
            return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Java-to-managed entry for onTransact. p0 and p3 are the two ints from the signature, and
        /// native_p1 and native_p2 are the Parcel references.
        /// </summary>
        static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            // DoNotTransfer is used for this reference and both parcels because they belong to the
            // Java caller for the length of the call.
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the virtual OnTransact, so a managed override sees every transaction.
            // The bool goes back to Java as the method result.
            bool __ret = __this.OnTransact (p0, p1, p2, p3);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// By default this forwards to the Java onTransact of this object. A subclass that
        /// overrides it and calls base still reaches that Java implementation.
        /// </summary>
        [global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
        {
            // Key matching the Register signature, used to find the Java method ID in the instance
            // table.
            const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
            try {
                // Four slots matching (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z: int, Parcel,
                // Parcel, int. stackalloc keeps the array on the stack for this call only.
                var __args = stackalloc JniArgumentValue[4];
                __args [0] = new JniArgumentValue (p0);
                // Each Parcel becomes its JNI handle, or zero when the argument is null.
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                __args [3] = new JniArgumentValue (p3);
                // InvokeVirtualBooleanMethod returns the Java boolean already converted to bool.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Both parcels stay reachable until the Java call has finished with their handles.
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
            }
        }

        /// <summary>
        /// Cached delegate for addBarcode, set by the connector below on the first request.
        /// </summary>
        static Delegate cb_addBarcode_IILjava_lang_String_II;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the abstract AddBarcode's Register attribute. It returns the same
        /// delegate on every later call.
        /// </summary>
        static Delegate GetAddBarcode_IILjava_lang_String_IIHandler ()
        {
            if (cb_addBarcode_IILjava_lang_String_II == null)
                cb_addBarcode_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILII_V) n_AddBarcode_IILjava_lang_String_II);
            return cb_addBarcode_IILjava_lang_String_II;
        }

        /// <summary>
        /// Arguments follow (IILjava/lang/String;II)V: p0 and p1 are ints, native_p2 is the Java
        /// string, and p3 and p4 are ints. Only the string needs converting before AddBarcode runs.
        /// </summary>
        static void n_AddBarcode_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
        {
            // Resolves the managed subclass instance behind the Java this reference. DoNotTransfer
            // leaves that reference with the caller.
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.GetString reads the Java string into a managed string without taking the
            // caller's reference.
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AddBarcode (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addImage, created on first request.
        /// </summary>
        static Delegate cb_addImage_ILandroid_graphics_Bitmap_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the abstract AddImage. It builds the delegate from the _JniMarshal_PPIL_V
        /// shape: env, this, int, reference.
        /// </summary>
        static Delegate GetAddImage_ILandroid_graphics_Bitmap_Handler ()
        {
            if (cb_addImage_ILandroid_graphics_Bitmap_ == null)
                cb_addImage_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddImage_ILandroid_graphics_Bitmap_);
            return cb_addImage_ILandroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Wraps the Bitmap from a borrowed reference, then passes it with the int to AddImage.
        /// </summary>
        static void n_AddImage_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AddImage (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addImageFile.
        /// </summary>
        static Delegate cb_addImageFile_ILjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector that uses the same _JniMarshal_PPIL_V shape as addImage, because both take an
        /// int and one reference.
        /// </summary>
        static Delegate GetAddImageFile_ILjava_lang_String_Handler ()
        {
            if (cb_addImageFile_ILjava_lang_String_ == null)
                cb_addImageFile_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddImageFile_ILjava_lang_String_);
            return cb_addImageFile_ILjava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string in native_p1, then passes it with the int p0 to AddImageFile.
        /// </summary>
        static void n_AddImageFile_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AddImageFile (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addLineFeed.
        /// </summary>
        static Delegate cb_addLineFeed_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector using _JniMarshal_PPI_V: env, this and one int, with no result.
        /// </summary>
        static Delegate GetAddLineFeed_IHandler ()
        {
            if (cb_addLineFeed_I == null)
                cb_addLineFeed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_AddLineFeed_I);
            return cb_addLineFeed_I;
        }

        /// <summary>
        /// Only the int is passed, so the callback needs no conversion besides finding the peer.
        /// </summary>
        static void n_AddLineFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AddLineFeed (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addQRCode.
        /// </summary>
        static Delegate cb_addQRCode_IILjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the two-int-plus-string shape _JniMarshal_PPIIL_V.
        /// </summary>
        static Delegate GetAddQRCode_IILjava_lang_String_Handler ()
        {
            if (cb_addQRCode_IILjava_lang_String_ == null)
                cb_addQRCode_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AddQRCode_IILjava_lang_String_);
            return cb_addQRCode_IILjava_lang_String_;
        }

        /// <summary>
        /// Converts native_p2, the third argument, to a managed string before calling AddQRCode.
        /// </summary>
        static void n_AddQRCode_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AddQRCode (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addRuiBarCode.
        /// </summary>
        static Delegate cb_addRuiBarCode_Ljava_lang_String_III;
#pragma warning disable 0169
        /// <summary>
        /// Connector whose delegate shape _JniMarshal_PPLIII_Z puts the reference first and returns
        /// a boolean.
        /// </summary>
        static Delegate GetAddRuiBarCode_Ljava_lang_String_IIIHandler ()
        {
            if (cb_addRuiBarCode_Ljava_lang_String_III == null)
                cb_addRuiBarCode_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_Z) n_AddRuiBarCode_Ljava_lang_String_III);
            return cb_addRuiBarCode_Ljava_lang_String_III;
        }

        /// <summary>
        /// Converts the leading string, then returns the override's bool to Java as the method
        /// result.
        /// </summary>
        static bool n_AddRuiBarCode_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddRuiBarCode (p0, p1, p2, p3);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addRuiImage.
        /// </summary>
        static Delegate cb_addRuiImage_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector using _JniMarshal_PPLI_Z: a reference, an int and a boolean result.
        /// </summary>
        static Delegate GetAddRuiImage_Landroid_graphics_Bitmap_IHandler ()
        {
            if (cb_addRuiImage_Landroid_graphics_Bitmap_I == null)
                cb_addRuiImage_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_AddRuiImage_Landroid_graphics_Bitmap_I);
            return cb_addRuiImage_Landroid_graphics_Bitmap_I;
        }

        /// <summary>
        /// Wraps the Bitmap in native_p0 and returns AddRuiImage's result to Java.
        /// </summary>
        static bool n_AddRuiImage_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddRuiImage (p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addRuiQRCode.
        /// </summary>
        static Delegate cb_addRuiQRCode_Ljava_lang_String_II;
#pragma warning disable 0169
        /// <summary>
        /// Connector using _JniMarshal_PPLII_Z: a string reference, two ints and a boolean result.
        /// </summary>
        static Delegate GetAddRuiQRCode_Ljava_lang_String_IIHandler ()
        {
            if (cb_addRuiQRCode_Ljava_lang_String_II == null)
                cb_addRuiQRCode_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_Z) n_AddRuiQRCode_Ljava_lang_String_II);
            return cb_addRuiQRCode_Ljava_lang_String_II;
        }

        /// <summary>
        /// Converts the leading string, then passes it with the two ints to AddRuiQRCode.
        /// </summary>
        static bool n_AddRuiQRCode_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddRuiQRCode (p0, p1, p2);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addRuiText.
        /// </summary>
        static Delegate cb_addRuiText_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// Connector with one reference argument and a boolean result (_JniMarshal_PPL_Z).
        /// </summary>
        static Delegate GetAddRuiText_Ljava_util_List_Handler ()
        {
            if (cb_addRuiText_Ljava_util_List_ == null)
                cb_addRuiText_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddRuiText_Ljava_util_List_);
            return cb_addRuiText_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-managed entry for addRuiText. It wraps the Java list, calls the override and
        /// returns its bool.
        /// </summary>
        static bool n_AddRuiText_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle presents the Java list as IList<PrintItemObj>. DoNotTransfer leaves
            // the caller's reference in place.
            global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddRuiText (p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for addText.
        /// </summary>
        static Delegate cb_addText_IIILjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for three ints followed by a reference (_JniMarshal_PPIIIL_V).
        /// </summary>
        static Delegate GetAddText_IIILjava_lang_String_Handler ()
        {
            if (cb_addText_IIILjava_lang_String_ == null)
                cb_addText_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_V) n_AddText_IIILjava_lang_String_);
            return cb_addText_IIILjava_lang_String_;
        }

        /// <summary>
        /// Converts the string in the fourth position, native_p3, then calls AddText with all four
        /// values.
        /// </summary>
        static void n_AddText_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.AddText (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for close.
        /// </summary>
        static Delegate cb_close;
#pragma warning disable 0169
        /// <summary>
        /// Connector using _JniMarshal_PP_V: only env and this, with no result.
        /// </summary>
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Java-to-managed entry for close. Nothing is converted except the peer lookup.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for goPaper.
        /// </summary>
        static Delegate cb_goPaper_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector that shares the single-int shape _JniMarshal_PPI_V with addLineFeed and
        /// setPrinterGray.
        /// </summary>
        static Delegate GetGoPaper_IHandler ()
        {
            if (cb_goPaper_I == null)
                cb_goPaper_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_GoPaper_I);
            return cb_goPaper_I;
        }

        /// <summary>
        /// Passes the int unchanged to GoPaper.
        /// </summary>
        static void n_GoPaper_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.GoPaper (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for open.
        /// </summary>
        static Delegate cb_open;
#pragma warning disable 0169
        /// <summary>
        /// Connector using _JniMarshal_PP_I: no arguments and an int result.
        /// </summary>
        static Delegate GetOpenHandler ()
        {
            if (cb_open == null)
                cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Open);
            return cb_open;
        }

        /// <summary>
        /// Returns Open's int to Java as the method result.
        /// </summary>
        static int n_Open (IntPtr jnienv, IntPtr native__this)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.Open ();
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for printBarCode.
        /// </summary>
        static Delegate cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for four ints and two references (_JniMarshal_PPIIIILL_V).
        /// </summary>
        static Delegate GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIILL_V) n_PrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Makes two conversions before the call: the string at native_p4, and the listener at
        /// native_p5, resolved as IAidlPrinterListener.
        /// </summary>
        static void n_PrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
            IAidlPrinterListener p5 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p5, JniHandleOwnership.DoNotTransfer);
            __this.PrintBarCode (p0, p1, p2, p3, p4, p5);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for printBmp.
        /// </summary>
        static Delegate cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for three ints and two references (_JniMarshal_PPIIILL_V), the same shape as
        /// printQrCode.
        /// </summary>
        static Delegate GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_V) n_PrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Wraps the Bitmap in native_p3 and the listener in native_p4, then calls PrintBmp.
        /// </summary>
        static void n_PrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap p3 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p3, JniHandleOwnership.DoNotTransfer);
            IAidlPrinterListener p4 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p4, JniHandleOwnership.DoNotTransfer);
            __this.PrintBmp (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for printQrCode.
        /// </summary>
        static Delegate cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector that reuses the _JniMarshal_PPIIILL_V shape. The fourth argument is a string
        /// here, not a Bitmap.
        /// </summary>
        static Delegate GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_V) n_PrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Converts the string in native_p3 and resolves the listener in native_p4 before calling
        /// PrintQrCode.
        /// </summary>
        static void n_PrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
            IAidlPrinterListener p4 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p4, JniHandleOwnership.DoNotTransfer);
            __this.PrintQrCode (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for printRuiQueue.
        /// </summary>
        static Delegate cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector with one reference argument and no result (_JniMarshal_PPL_V).
        /// </summary>
        static Delegate GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Resolves the listener and passes it to PrintRuiQueue.
        /// </summary>
        static void n_PrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IAidlPrinterListener p0 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PrintRuiQueue (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for printText.
        /// </summary>
        static Delegate cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for two references and no result (_JniMarshal_PPLL_V).
        /// </summary>
        static Delegate GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Java-to-managed entry for printText. It wraps the list and the listener, both borrowed
        /// from the caller.
        /// </summary>
        static void n_PrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Builds the same IList<PrintItemObj> view as the addRuiText callback, with the
            // reference left to the caller.
            global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            IAidlPrinterListener p1 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.PrintText (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for resetQueue.
        /// </summary>
        static Delegate cb_resetQueue;
#pragma warning disable 0169
        /// <summary>
        /// Connector using _JniMarshal_PP_Z: no arguments and a boolean result.
        /// </summary>
        static Delegate GetResetQueueHandler ()
        {
            if (cb_resetQueue == null)
                cb_resetQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ResetQueue);
            return cb_resetQueue;
        }

        /// <summary>
        /// Returns ResetQueue's bool to Java.
        /// </summary>
        static bool n_ResetQueue (IntPtr jnienv, IntPtr native__this)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ResetQueue ();
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for setPrinterGray.
        /// </summary>
        static Delegate cb_setPrinterGray_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector using the single-int shape _JniMarshal_PPI_V.
        /// </summary>
        static Delegate GetSetPrinterGray_IHandler ()
        {
            if (cb_setPrinterGray_I == null)
                cb_setPrinterGray_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPrinterGray_I);
            return cb_setPrinterGray_I;
        }

        /// <summary>
        /// Passes the int unchanged to SetPrinterGray.
        /// </summary>
        static void n_SetPrinterGray_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetPrinterGray (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for start.
        /// </summary>
        static Delegate cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector with one listener reference (_JniMarshal_PPL_V).
        /// </summary>
        static Delegate GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Resolves the listener, then calls Start.
        /// </summary>
        static void n_Start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IAidlPrinterListener p0 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Start (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the getPrinterState getter.
        /// </summary>
        static Delegate cb_getPrinterState;
#pragma warning disable 0169
        /// <summary>
        /// Connector named on the PrinterState accessor's Register attribute.
        /// </summary>
        static Delegate GetGetPrinterStateHandler ()
        {
            if (cb_getPrinterState == null)
                cb_getPrinterState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrinterState);
            return cb_getPrinterState;
        }

        /// <summary>
        /// Reads the abstract PrinterState property and returns its int as the Java getter's
        /// result.
        /// </summary>
        static int n_GetPrinterState (IntPtr jnienv, IntPtr native__this)
        {
            AidlPrinterStub __this = global::Java.Lang.Object.GetObject<AidlPrinterStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.PrinterState;
            return __ret;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Managed wrapper for the Java Stub$Proxy class, used to call the printer interface on a
        /// Java object. Each IAidlPrinter member converts its arguments to JNI values and invokes
        /// the Java method of the same name through this class's own _members. The static n_
        /// callbacks beside them route Java calls back into these virtual members.
        /// </summary>
        [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub$Proxy", DoNotGenerateAcw=true)]
        public class Proxy : Java.Lang.Object, IAidlPrinter
        {

            /// <summary>
            /// Cached delegate for getInterfaceDescriptor.
            /// </summary>
            static Delegate cb_getInterfaceDescriptor;
#pragma warning disable 0169
            /// <summary>
            /// Connector named on the InterfaceDescriptor accessor. It creates the delegate on
            /// first request.
            /// </summary>
            static Delegate GetGetInterfaceDescriptorHandler ()
            {
                if (cb_getInterfaceDescriptor == null)
                    cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
                return cb_getInterfaceDescriptor;
            }

            /// <summary>
            /// Java-to-managed entry for getInterfaceDescriptor. It reads the virtual property so a
            /// subclass override is honoured.
            /// </summary>
            static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString creates a local reference that becomes the Java method's result, so it
                // is not deleted here.
                return JNIEnv.NewString (__this.InterfaceDescriptor);
            }
#pragma warning restore 0169

            /// <summary>
            /// Descriptor string that the Java proxy reports. The getter calls Java and converts
            /// the result.
            /// </summary>
            public virtual unsafe string InterfaceDescriptor {
                [global::Android.Runtime.Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
                get {
                    const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";
                    // No arguments, so null is passed in place of an argument array.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef lets GetString release the returned local reference after
                    // reading it.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's getPrinterState.
            /// </summary>
            static Delegate cb_getPrinterState;
#pragma warning disable 0169
            /// <summary>
            /// Connector for the proxy's PrinterState accessor. It has the same shape as the Stub
            /// one but is bound to Proxy.
            /// </summary>
            static Delegate GetGetPrinterStateHandler ()
            {
                if (cb_getPrinterState == null)
                    cb_getPrinterState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrinterState);
                return cb_getPrinterState;
            }

            /// <summary>
            /// Java-to-managed entry that returns the value of the virtual PrinterState property.
            /// </summary>
            static int n_GetPrinterState (IntPtr jnienv, IntPtr native__this)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.PrinterState;
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads the printer state from the Java proxy through getPrinterState.
            /// </summary>
            public virtual unsafe int PrinterState {
                [global::Android.Runtime.Register ("getPrinterState", "()I", "GetGetPrinterStateHandler")]
                get {
                    const string __id = "getPrinterState.()I";
                    // InvokeVirtualInt32Method returns the int directly, so there is no reference
                    // to release.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addBarcode callback.
            /// </summary>
            static Delegate cb_addBarcode_IILjava_lang_String_II;
#pragma warning disable 0169
            /// <summary>
            /// Connector named on the proxy's AddBarcode. Its shape matches the Stub one.
            /// </summary>
            static Delegate GetAddBarcode_IILjava_lang_String_IIHandler ()
            {
                if (cb_addBarcode_IILjava_lang_String_II == null)
                    cb_addBarcode_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILII_V) n_AddBarcode_IILjava_lang_String_II);
                return cb_addBarcode_IILjava_lang_String_II;
            }

            /// <summary>
            /// Routes a Java addBarcode call on a Proxy peer to the virtual AddBarcode below, after
            /// converting the string.
            /// </summary>
            static void n_AddBarcode_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
                __this.AddBarcode (p0, p1, p2, p3, p4);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addBarcode with the five values in signature order.
            /// </summary>
            [global::Android.Runtime.Register ("addBarcode", "(IILjava/lang/String;II)V", "GetAddBarcode_IILjava_lang_String_IIHandler")]
            public virtual unsafe void AddBarcode (int p0, int p1, string p2, int p3, int p4)
            {
                const string __id = "addBarcode.(IILjava/lang/String;II)V";
                // NewString makes a Java string as a local reference. It is deleted in finally
                // whether the call returns or throws, so repeated calls do not build up local
                // references.
                IntPtr native_p2 = JNIEnv.NewString (p2);
                try {
                    // Five slots: 0, 1, 3 and 4 hold the ints as given, and slot 2 holds the
                    // string reference.
                    var __args = stackalloc JniArgumentValue[5];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (native_p2);
                    __args [3] = new JniArgumentValue (p3);
                    __args [4] = new JniArgumentValue (p4);
                    // Virtual void call on this object's Java peer. If it throws, finally still
                    // releases the string.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the string reference made above. The Java method is finished with
                    // it once the call returns.
                    JNIEnv.DeleteLocalRef (native_p2);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addImage callback.
            /// </summary>
            static Delegate cb_addImage_ILandroid_graphics_Bitmap_;
#pragma warning disable 0169
            /// <summary>
            /// Connector that builds the int-plus-reference delegate for Proxy.
            /// </summary>
            static Delegate GetAddImage_ILandroid_graphics_Bitmap_Handler ()
            {
                if (cb_addImage_ILandroid_graphics_Bitmap_ == null)
                    cb_addImage_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddImage_ILandroid_graphics_Bitmap_);
                return cb_addImage_ILandroid_graphics_Bitmap_;
            }

            /// <summary>
            /// Wraps the borrowed Bitmap reference and calls the virtual AddImage.
            /// </summary>
            static void n_AddImage_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Graphics.Bitmap p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.AddImage (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends the int and the Bitmap handle to Java addImage.
            /// </summary>
            [global::Android.Runtime.Register ("addImage", "(ILandroid/graphics/Bitmap;)V", "GetAddImage_ILandroid_graphics_Bitmap_Handler")]
            public virtual unsafe void AddImage (int p0, global::Android.Graphics.Bitmap p1)
            {
                // Key in name.signature form for the instance method lookup.
                const string __id = "addImage.(ILandroid/graphics/Bitmap;)V";
                try {
                    var __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue (p0);
                    // A null Bitmap becomes a zero handle, which Java receives as null.
                    __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Bitmap wrapper alive until Java is done with its handle. No local
                    // reference was created, so nothing is deleted.
                    GC.KeepAlive (p1);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addImageFile callback.
            /// </summary>
            static Delegate cb_addImageFile_ILjava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for the proxy's AddImageFile, with the int-plus-reference shape.
            /// </summary>
            static Delegate GetAddImageFile_ILjava_lang_String_Handler ()
            {
                if (cb_addImageFile_ILjava_lang_String_ == null)
                    cb_addImageFile_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddImageFile_ILjava_lang_String_);
                return cb_addImageFile_ILjava_lang_String_;
            }

            /// <summary>
            /// Converts the Java string and passes it on to AddImageFile.
            /// </summary>
            static void n_AddImageFile_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.AddImageFile (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addImageFile with an int and a string.
            /// </summary>
            [global::Android.Runtime.Register ("addImageFile", "(ILjava/lang/String;)V", "GetAddImageFile_ILjava_lang_String_Handler")]
            public virtual unsafe void AddImageFile (int p0, string p1)
            {
                const string __id = "addImageFile.(ILjava/lang/String;)V";
                // Local string reference, released in finally after the call.
                IntPtr native_p1 = JNIEnv.NewString (p1);
                try {
                    var __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (native_p1);
                    // Slot 0 holds the int and slot 1 the string reference.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deletes the string reference even when the call throws.
                    JNIEnv.DeleteLocalRef (native_p1);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addLineFeed callback.
            /// </summary>
            static Delegate cb_addLineFeed_I;
#pragma warning disable 0169
            /// <summary>
            /// Connector for the single-int proxy callback.
            /// </summary>
            static Delegate GetAddLineFeed_IHandler ()
            {
                if (cb_addLineFeed_I == null)
                    cb_addLineFeed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_AddLineFeed_I);
                return cb_addLineFeed_I;
            }

            /// <summary>
            /// Passes the int to AddLineFeed after looking up the Proxy peer.
            /// </summary>
            static void n_AddLineFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.AddLineFeed (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addLineFeed. There are no reference arguments, so no try/finally is
            /// needed.
            /// </summary>
            [global::Android.Runtime.Register ("addLineFeed", "(I)V", "GetAddLineFeed_IHandler")]
            public virtual unsafe void AddLineFeed (int p0)
            {
                const string __id = "addLineFeed.(I)V";
                // One slot for the int. It needs no cleanup afterwards.
                var __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Cached delegate for the proxy's addQRCode callback.
            /// </summary>
            static Delegate cb_addQRCode_IILjava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for two ints plus a string reference.
            /// </summary>
            static Delegate GetAddQRCode_IILjava_lang_String_Handler ()
            {
                if (cb_addQRCode_IILjava_lang_String_ == null)
                    cb_addQRCode_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AddQRCode_IILjava_lang_String_);
                return cb_addQRCode_IILjava_lang_String_;
            }

            /// <summary>
            /// Converts native_p2 and calls AddQRCode.
            /// </summary>
            static void n_AddQRCode_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
                __this.AddQRCode (p0, p1, p2);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addQRCode with two ints and a string.
            /// </summary>
            [global::Android.Runtime.Register ("addQRCode", "(IILjava/lang/String;)V", "GetAddQRCode_IILjava_lang_String_Handler")]
            public virtual unsafe void AddQRCode (int p0, int p1, string p2)
            {
                const string __id = "addQRCode.(IILjava/lang/String;)V";
                // Creates the string reference that the finally block deletes.
                IntPtr native_p2 = JNIEnv.NewString (p2);
                try {
                    // Three slots: p0, p1, then the string handle.
                    var __args = stackalloc JniArgumentValue[3];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (native_p2);
                    // Void call. Any result of the Java side reaches the caller only through side
                    // effects.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p2);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addRuiBarCode callback.
            /// </summary>
            static Delegate cb_addRuiBarCode_Ljava_lang_String_III;
#pragma warning disable 0169
            /// <summary>
            /// Connector with a leading reference, three ints and a boolean result.
            /// </summary>
            static Delegate GetAddRuiBarCode_Ljava_lang_String_IIIHandler ()
            {
                if (cb_addRuiBarCode_Ljava_lang_String_III == null)
                    cb_addRuiBarCode_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_Z) n_AddRuiBarCode_Ljava_lang_String_III);
                return cb_addRuiBarCode_Ljava_lang_String_III;
            }

            /// <summary>
            /// Converts the leading string and returns AddRuiBarCode's bool to Java.
            /// </summary>
            static bool n_AddRuiBarCode_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.AddRuiBarCode (p0, p1, p2, p3);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addRuiBarCode and returns its boolean.
            /// </summary>
            [global::Android.Runtime.Register ("addRuiBarCode", "(Ljava/lang/String;III)Z", "GetAddRuiBarCode_Ljava_lang_String_IIIHandler")]
            public virtual unsafe bool AddRuiBarCode (string p0, int p1, int p2, int p3)
            {
                const string __id = "addRuiBarCode.(Ljava/lang/String;III)Z";
                // The string comes first here, so its reference goes in slot 0.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    var __args = stackalloc JniArgumentValue[4];
                    // Slot 0 is the string, and slots 1 to 3 are the ints.
                    __args [0] = new JniArgumentValue (native_p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    __args [3] = new JniArgumentValue (p3);
                    // The bool is returned from inside try, so finally still deletes the string
                    // reference before the method exits.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addRuiImage callback.
            /// </summary>
            static Delegate cb_addRuiImage_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
            /// <summary>
            /// Connector with a reference, an int and a boolean result.
            /// </summary>
            static Delegate GetAddRuiImage_Landroid_graphics_Bitmap_IHandler ()
            {
                if (cb_addRuiImage_Landroid_graphics_Bitmap_I == null)
                    cb_addRuiImage_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_AddRuiImage_Landroid_graphics_Bitmap_I);
                return cb_addRuiImage_Landroid_graphics_Bitmap_I;
            }

            /// <summary>
            /// Wraps the Bitmap and returns AddRuiImage's bool to Java.
            /// </summary>
            static bool n_AddRuiImage_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.AddRuiImage (p0, p1);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addRuiImage with a Bitmap and an int and returns its boolean.
            /// </summary>
            [global::Android.Runtime.Register ("addRuiImage", "(Landroid/graphics/Bitmap;I)Z", "GetAddRuiImage_Landroid_graphics_Bitmap_IHandler")]
            public virtual unsafe bool AddRuiImage (global::Android.Graphics.Bitmap p0, int p1)
            {
                const string __id = "addRuiImage.(Landroid/graphics/Bitmap;I)Z";
                try {
                    var __args = stackalloc JniArgumentValue[2];
                    // A null Bitmap is sent as a zero handle. Otherwise its existing handle is
                    // used, with no new reference.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    __args [1] = new JniArgumentValue (p1);
                    // Result of the Java method, returned after the finally block runs.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    // Keeps the Bitmap reachable through the call. There is no local reference to
                    // delete.
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addRuiQRCode callback.
            /// </summary>
            static Delegate cb_addRuiQRCode_Ljava_lang_String_II;
#pragma warning disable 0169
            /// <summary>
            /// Connector with a string reference, two ints and a boolean result.
            /// </summary>
            static Delegate GetAddRuiQRCode_Ljava_lang_String_IIHandler ()
            {
                if (cb_addRuiQRCode_Ljava_lang_String_II == null)
                    cb_addRuiQRCode_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_Z) n_AddRuiQRCode_Ljava_lang_String_II);
                return cb_addRuiQRCode_Ljava_lang_String_II;
            }

            /// <summary>
            /// Converts the leading string and returns AddRuiQRCode's bool.
            /// </summary>
            static bool n_AddRuiQRCode_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.AddRuiQRCode (p0, p1, p2);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addRuiQRCode and returns its boolean.
            /// </summary>
            [global::Android.Runtime.Register ("addRuiQRCode", "(Ljava/lang/String;II)Z", "GetAddRuiQRCode_Ljava_lang_String_IIHandler")]
            public virtual unsafe bool AddRuiQRCode (string p0, int p1, int p2)
            {
                const string __id = "addRuiQRCode.(Ljava/lang/String;II)Z";
                // Local string reference for slot 0, deleted in finally.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    var __args = stackalloc JniArgumentValue[3];
                    __args [0] = new JniArgumentValue (native_p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    // Boolean result from Java, returned once the string reference is deleted.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addRuiText callback.
            /// </summary>
            static Delegate cb_addRuiText_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Connector with one list reference and a boolean result.
            /// </summary>
            static Delegate GetAddRuiText_Ljava_util_List_Handler ()
            {
                if (cb_addRuiText_Ljava_util_List_ == null)
                    cb_addRuiText_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddRuiText_Ljava_util_List_);
                return cb_addRuiText_Ljava_util_List_;
            }

            /// <summary>
            /// Wraps the Java list as IList&lt;PrintItemObj&gt; and returns AddRuiText's bool.
            /// </summary>
            static bool n_AddRuiText_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.AddRuiText (p0);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends the managed list to Java addRuiText and returns the boolean result.
            /// </summary>
            [global::Android.Runtime.Register ("addRuiText", "(Ljava/util/List;)Z", "GetAddRuiText_Ljava_util_List_Handler")]
            public virtual unsafe bool AddRuiText (global::System.Collections.Generic.IList<PrintItemObj> p0)
            {
                const string __id = "addRuiText.(Ljava/util/List;)Z";
                // ToLocalJniHandle gives a local reference to a Java list for p0. Like the string
                // references, it is deleted in finally.
                IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.ToLocalJniHandle (p0);
                try {
                    var __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    // Result of the Java call, returned after cleanup.
                    return __rm;
                } finally {
                    // Releases the list reference made for this call.
                    JNIEnv.DeleteLocalRef (native_p0);
                    // Keeps the managed list alive until after the reference built from it has
                    // been released.
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's addText callback.
            /// </summary>
            static Delegate cb_addText_IIILjava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for three ints and a string reference.
            /// </summary>
            static Delegate GetAddText_IIILjava_lang_String_Handler ()
            {
                if (cb_addText_IIILjava_lang_String_ == null)
                    cb_addText_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_V) n_AddText_IIILjava_lang_String_);
                return cb_addText_IIILjava_lang_String_;
            }

            /// <summary>
            /// Converts the fourth argument and calls AddText.
            /// </summary>
            static void n_AddText_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
                __this.AddText (p0, p1, p2, p3);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addText with three ints and a string.
            /// </summary>
            [global::Android.Runtime.Register ("addText", "(IIILjava/lang/String;)V", "GetAddText_IIILjava_lang_String_Handler")]
            public virtual unsafe void AddText (int p0, int p1, int p2, string p3)
            {
                const string __id = "addText.(IIILjava/lang/String;)V";
                // The string is the last argument, so its reference goes in slot 3.
                IntPtr native_p3 = JNIEnv.NewString (p3);
                try {
                    var __args = stackalloc JniArgumentValue[4];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    // Slots 0 to 2 are the ints, and slot 3 is the string handle.
                    __args [3] = new JniArgumentValue (native_p3);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deletes the string reference after the call, whether it returned or threw.
                    JNIEnv.DeleteLocalRef (native_p3);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's asBinder callback.
            /// </summary>
            static Delegate cb_asBinder;
#pragma warning disable 0169
            /// <summary>
            /// Connector that returns a reference result (_JniMarshal_PP_L).
            /// </summary>
            static Delegate GetAsBinderHandler ()
            {
                if (cb_asBinder == null)
                    cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
                return cb_asBinder;
            }

            /// <summary>
            /// Returns the virtual AsBinder result to Java as a new local reference.
            /// </summary>
            static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java asBinder on the proxy and wraps the returned binder.
            /// </summary>
            [global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
            public virtual unsafe global::Android.OS.IBinder AsBinder ()
            {
                const string __id = "asBinder.()Landroid/os/IBinder;";
                // No arguments. The call returns a local reference to the binder.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject takes ownership of the local reference through TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached delegate for the proxy's close callback.
            /// </summary>
            static Delegate cb_close;
#pragma warning disable 0169
            /// <summary>
            /// Connector with no arguments and no result.
            /// </summary>
            static Delegate GetCloseHandler ()
            {
                if (cb_close == null)
                    cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
                return cb_close;
            }

            /// <summary>
            /// Calls the virtual Close for a Java close call on a Proxy peer.
            /// </summary>
            static void n_Close (IntPtr jnienv, IntPtr native__this)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Close ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java close on the proxy.
            /// </summary>
            [global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
            public virtual unsafe void Close ()
            {
                const string __id = "close.()V";
                // close takes no arguments, so null is passed as the argument array.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            }

            /// <summary>
            /// Cached delegate for the proxy's goPaper callback.
            /// </summary>
            static Delegate cb_goPaper_I;
#pragma warning disable 0169
            /// <summary>
            /// Connector for one int and no result.
            /// </summary>
            static Delegate GetGoPaper_IHandler ()
            {
                if (cb_goPaper_I == null)
                    cb_goPaper_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_GoPaper_I);
                return cb_goPaper_I;
            }

            /// <summary>
            /// Passes the int through to GoPaper.
            /// </summary>
            static void n_GoPaper_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.GoPaper (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java goPaper with a single int.
            /// </summary>
            [global::Android.Runtime.Register ("goPaper", "(I)V", "GetGoPaper_IHandler")]
            public virtual unsafe void GoPaper (int p0)
            {
                const string __id = "goPaper.(I)V";
                // One slot. Nothing needs releasing, so there is no finally block.
                var __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Cached delegate for the proxy's open callback.
            /// </summary>
            static Delegate cb_open;
#pragma warning disable 0169
            /// <summary>
            /// Connector with no arguments and an int result.
            /// </summary>
            static Delegate GetOpenHandler ()
            {
                if (cb_open == null)
                    cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Open);
                return cb_open;
            }

            /// <summary>
            /// Returns Open's int to the Java caller.
            /// </summary>
            static int n_Open (IntPtr jnienv, IntPtr native__this)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Open ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java open and returns its int.
            /// </summary>
            [global::Android.Runtime.Register ("open", "()I", "GetOpenHandler")]
            public virtual unsafe int Open ()
            {
                const string __id = "open.()I";
                // The int comes back directly from InvokeVirtualInt32Method.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the proxy's printBarCode callback.
            /// </summary>
            static Delegate cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for four ints and two references.
            /// </summary>
            static Delegate GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
            {
                if (cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                    cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIILL_V) n_PrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
                return cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
            }

            /// <summary>
            /// Converts the string and the listener, then calls PrintBarCode.
            /// </summary>
            static void n_PrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
                IAidlPrinterListener p5 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p5, JniHandleOwnership.DoNotTransfer);
                __this.PrintBarCode (p0, p1, p2, p3, p4, p5);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java printBarCode with four ints, a string and a listener.
            /// </summary>
            [global::Android.Runtime.Register ("printBarCode", "(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
            public virtual unsafe void PrintBarCode (int p0, int p1, int p2, int p3, string p4, IAidlPrinterListener p5)
            {
                const string __id = "printBarCode.(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V";
                // String reference for slot 4, deleted in finally.
                IntPtr native_p4 = JNIEnv.NewString (p4);
                try {
                    // Six slots: four ints, the string, then the listener.
                    var __args = stackalloc JniArgumentValue[6];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    __args [3] = new JniArgumentValue (p3);
                    __args [4] = new JniArgumentValue (native_p4);
                    // A null listener is sent as a zero handle, which Java sees as null.
                    __args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the string reference, then keeps the listener reachable until this
                    // point.
                    JNIEnv.DeleteLocalRef (native_p4);
                    GC.KeepAlive (p5);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's printBmp callback.
            /// </summary>
            static Delegate cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for three ints and two references.
            /// </summary>
            static Delegate GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
            {
                if (cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                    cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_V) n_PrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
                return cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
            }

            /// <summary>
            /// Wraps the Bitmap and the listener, then calls PrintBmp.
            /// </summary>
            static void n_PrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Graphics.Bitmap p3 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p3, JniHandleOwnership.DoNotTransfer);
                IAidlPrinterListener p4 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p4, JniHandleOwnership.DoNotTransfer);
                __this.PrintBmp (p0, p1, p2, p3, p4);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java printBmp with three ints, a Bitmap and a listener.
            /// </summary>
            [global::Android.Runtime.Register ("printBmp", "(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
            public virtual unsafe void PrintBmp (int p0, int p1, int p2, global::Android.Graphics.Bitmap p3, IAidlPrinterListener p4)
            {
                const string __id = "printBmp.(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V";
                try {
                    // Five slots in signature order. Slots 3 and 4 hold existing handles, so no
                    // local reference is created.
                    var __args = stackalloc JniArgumentValue[5];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    // A null Bitmap or listener becomes a zero handle.
                    __args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                    __args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Both Java-backed arguments stay alive until the call is over.
                    GC.KeepAlive (p3);
                    GC.KeepAlive (p4);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's printQrCode callback.
            /// </summary>
            static Delegate cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for three ints and two references.
            /// </summary>
            static Delegate GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
            {
                if (cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                    cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_V) n_PrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
                return cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
            }

            /// <summary>
            /// Converts the string, resolves the listener, then calls PrintQrCode.
            /// </summary>
            static void n_PrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
                IAidlPrinterListener p4 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p4, JniHandleOwnership.DoNotTransfer);
                __this.PrintQrCode (p0, p1, p2, p3, p4);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java printQrCode with three ints, a string and a listener.
            /// </summary>
            [global::Android.Runtime.Register ("printQrCode", "(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
            public virtual unsafe void PrintQrCode (int p0, int p1, int p2, string p3, IAidlPrinterListener p4)
            {
                const string __id = "printQrCode.(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V";
                // String reference for slot 3, deleted in finally.
                IntPtr native_p3 = JNIEnv.NewString (p3);
                try {
                    // Five slots: three ints, the string handle, then the listener handle or zero.
                    var __args = stackalloc JniArgumentValue[5];
                    __args [0] = new JniArgumentValue (p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    __args [3] = new JniArgumentValue (native_p3);
                    __args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deletes the string reference and keeps the listener reachable through the
                    // call.
                    JNIEnv.DeleteLocalRef (native_p3);
                    GC.KeepAlive (p4);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's printRuiQueue callback.
            /// </summary>
            static Delegate cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for one reference and no result.
            /// </summary>
            static Delegate GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
            {
                if (cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                    cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
                return cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
            }

            /// <summary>
            /// Resolves the listener and calls PrintRuiQueue.
            /// </summary>
            static void n_PrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                IAidlPrinterListener p0 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.PrintRuiQueue (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java printRuiQueue with only a listener.
            /// </summary>
            [global::Android.Runtime.Register ("printRuiQueue", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
            public virtual unsafe void PrintRuiQueue (IAidlPrinterListener p0)
            {
                const string __id = "printRuiQueue.(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V";
                try {
                    var __args = stackalloc JniArgumentValue[1];
                    // A null listener is sent as a zero handle.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's printText callback.
            /// </summary>
            static Delegate cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for two references and no result.
            /// </summary>
            static Delegate GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
            {
                if (cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                    cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
                return cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
            }

            /// <summary>
            /// Wraps the list and the listener, then calls PrintText.
            /// </summary>
            static void n_PrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                IAidlPrinterListener p1 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.PrintText (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends the managed list and the listener to Java printText.
            /// </summary>
            [global::Android.Runtime.Register ("printText", "(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
            public virtual unsafe void PrintText (global::System.Collections.Generic.IList<PrintItemObj> p0, IAidlPrinterListener p1)
            {
                const string __id = "printText.(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V";
                // Local reference to a Java list built from p0, deleted in finally.
                IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.ToLocalJniHandle (p0);
                try {
                    var __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue (native_p0);
                    __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the list reference first, then keeps both managed arguments
                    // reachable until the method ends.
                    JNIEnv.DeleteLocalRef (native_p0);
                    GC.KeepAlive (p0);
                    GC.KeepAlive (p1);
                }
            }

            /// <summary>
            /// Cached delegate for the proxy's resetQueue callback.
            /// </summary>
            static Delegate cb_resetQueue;
#pragma warning disable 0169
            /// <summary>
            /// Connector with no arguments and a boolean result.
            /// </summary>
            static Delegate GetResetQueueHandler ()
            {
                if (cb_resetQueue == null)
                    cb_resetQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ResetQueue);
                return cb_resetQueue;
            }

            /// <summary>
            /// Returns ResetQueue's bool to Java.
            /// </summary>
            static bool n_ResetQueue (IntPtr jnienv, IntPtr native__this)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ResetQueue ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java resetQueue and returns its boolean.
            /// </summary>
            [global::Android.Runtime.Register ("resetQueue", "()Z", "GetResetQueueHandler")]
            public virtual unsafe bool ResetQueue ()
            {
                const string __id = "resetQueue.()Z";
                // No arguments, so null is passed. The bool comes back already converted.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the proxy's setPrinterGray callback.
            /// </summary>
            static Delegate cb_setPrinterGray_I;
#pragma warning disable 0169
            /// <summary>
            /// Connector for one int and no result.
            /// </summary>
            static Delegate GetSetPrinterGray_IHandler ()
            {
                if (cb_setPrinterGray_I == null)
                    cb_setPrinterGray_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPrinterGray_I);
                return cb_setPrinterGray_I;
            }

            /// <summary>
            /// Passes the int through to SetPrinterGray.
            /// </summary>
            static void n_SetPrinterGray_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetPrinterGray (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java setPrinterGray with a single int.
            /// </summary>
            [global::Android.Runtime.Register ("setPrinterGray", "(I)V", "GetSetPrinterGray_IHandler")]
            public virtual unsafe void SetPrinterGray (int p0)
            {
                const string __id = "setPrinterGray.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                // The int is the only slot, so there is nothing to clean up.
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Cached delegate for the proxy's start callback.
            /// </summary>
            static Delegate cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
#pragma warning disable 0169
            /// <summary>
            /// Connector for one listener reference and no result.
            /// </summary>
            static Delegate GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
            {
                if (cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                    cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
                return cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
            }

            /// <summary>
            /// Resolves the listener and calls Start.
            /// </summary>
            static void n_Start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                AidlPrinterStub.Proxy __this = global::Java.Lang.Object.GetObject<AidlPrinterStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                IAidlPrinterListener p0 = global::Java.Lang.Object.GetObject<IAidlPrinterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Start (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java start with only a listener.
            /// </summary>
            [global::Android.Runtime.Register ("start", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
            public virtual unsafe void Start (IAidlPrinterListener p0)
            {
                const string __id = "start.(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V";
                try {
                    var __args = stackalloc JniArgumentValue[1];
                    // A null listener is sent as a zero handle. Otherwise its existing handle is
                    // used.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the listener wrapper alive until the Java call has returned.
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Proxy's own peer table, bound to the Java Stub$Proxy class. Every Proxy call looks
            /// up its method IDs here and not in the Stub table.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub$Proxy", typeof (Proxy));

            /// <summary>
            /// Raw JNI class handle of the Java proxy class. It is the same value that
            /// ThresholdClass returns.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points the runtime at the Proxy table for instance calls on this wrapper.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Java class handle of the proxy class, reported with ThresholdType.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Managed Proxy type recorded in _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// The only constructor, so a Proxy is always built around an existing Java reference.
            /// transfer decides whether the wrapper takes that reference over.
            /// </summary>
            protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

        }
    }
}
