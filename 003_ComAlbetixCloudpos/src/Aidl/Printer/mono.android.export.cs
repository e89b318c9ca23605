/*
 * Exposes a Java printer object, reached through a raw JNI handle, as the managed IAidlPrinter
 * interface by forwarding each interface member to the same-named Java method. The constructor
 * checks that the handle is an instance of the Java AidlPrinter interface. It then keeps a global
 * reference to the object's runtime class, and every outgoing call looks up its JNI method ID
 * against that class and caches it in a per-instance field. Outgoing calls turn strings, lists and
 * objects into JNI handles, and delete the local references they create once the call returns.
 * Each member also has a static handler and an n_ method that run the other way: they turn a
 * native invocation with raw handles back into a call on the managed IAidlPrinter. Dispose
 * releases the class reference, so no outgoing call should run after it.
 */
using System;
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Printer
{
    /// <summary>
    /// Binds this class to the Java type com/albetix/cloudpos/aidl/printer/AidlPrinter;
    /// DoNotGenerateAcw=true tells the build not to emit a Java peer class for this managed type.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/printer/AidlPrinter", DoNotGenerateAcw=true)]
    internal class IAidlPrinterInvoker : global::Java.Lang.Object, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter
    {
        /// <summary>
        /// Shared by all instances: the same Java class name is used to resolve the interface class
        /// for Validate and to report the managed peer type through ThresholdType.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/albetix/cloudpos/aidl/printer/AidlPrinter", typeof (IAidlPrinterInvoker));

        /// <summary>
        /// Global JNI reference to the runtime class of the wrapped object, not to the interface.
        /// The constructor sets it, every method ID lookup below uses it, and Dispose deletes it
        /// and sets it back to zero.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Class reference for the AidlPrinter interface itself, taken from _members. Only Validate
        /// uses it, to test that an incoming handle implements the interface.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the static member table, so its JNI plumbing resolves
        /// against the AidlPrinter type name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The base class reads this class to decide how to dispatch calls. Returning the object's
        /// own runtime class means calls resolve against the concrete Java implementation.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass. It comes from _members rather than from
        /// GetType().
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a raw handle as IAidlPrinter through the runtime's object lookup. transfer decides
        /// who owns the handle afterwards: with TransferLocalRef the wrapper takes over the local
        /// reference, and with DoNotTransfer the caller keeps it.
        /// </summary>
        public static global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (handle, transfer);
        }

        /// <summary>
        /// Called inside the constructor's base(...) argument, so the type check happens before the
        /// base class takes the handle. A handle of the wrong type then never becomes a live
        /// wrapper.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // For example, a handle to a java.lang.String fails IsInstanceOf, and the exception
            // names the actual Java class and the expected interface.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.printer.AidlPrinter"));
            return handle;
        }

        /// <summary>
        /// Releases the global class reference before the base class disposes the object handle.
        /// After this, class_ref is zero and any method ID lookup on it is no longer valid.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The zero check plus the reset below make a second Dispose skip DeleteGlobalRef
            // instead of freeing the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            // Base disposal runs last, after the class reference is gone, whether disposing is
            // true or false.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs first and throws InvalidCastException for a handle that does not implement
        /// the interface. transfer is passed through unchanged to the base constructor, which
        /// decides ownership of the object handle.
        /// </summary>
        public IAidlPrinterInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference. Local references are only valid in the
            // current JNI frame, so it cannot be stored in a field as it is.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            // Promotes the class to a global reference. That lets class_ref outlive this
            // constructor and serve method lookups from later calls on any thread.
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            // The local reference is no longer needed once the global one exists. Deleting it
            // keeps this constructor from using up the JNI local reference table.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Read-only property mapped to Java getPrinterState. The "()I" descriptor means no
        /// arguments and an int result, which is returned unchanged.
        /// </summary>
        public unsafe int PrinterState {
            get {
                // Method IDs are looked up on first use and kept in a per-instance field, so each
                // wrapper instance does one GetMethodID per method. Zero means the ID has not been
                // resolved yet.
                if (id_getPrinterState == IntPtr.Zero)
                    id_getPrinterState = JNIEnv.GetMethodID (class_ref, "getPrinterState", "()I");
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getPrinterState);
            }
        }

        /// <summary>
        /// Cached delegate for the native-to-managed direction of PrinterState. It is static, so
        /// one delegate serves all instances once it has been created.
        /// </summary>
        static Delegate cb_getPrinterState;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first request and returns the cached one afterwards.
        /// JNINativeWrapper.CreateDelegate wraps n_GetPrinterState so it can be called from native
        /// code through the _JniMarshal_PP_I shape, which takes two pointers and returns an int.
        /// </summary>
        static Delegate GetGetPrinterStateHandler ()
        {
            if (cb_getPrinterState == null)
                cb_getPrinterState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrinterState);
            return cb_getPrinterState;
        }

        /// <summary>
        /// Entry point for a native call. jnienv and native__this are raw pointers, and the managed
        /// object behind native__this handles the call.
        /// </summary>
        static int n_GetPrinterState (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves ownership of native__this with the native caller, so looking up
            // the managed peer does not release or take over the caller's reference. Every n_
            // method below resolves __this the same way.
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.PrinterState;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache for the getPrinterState method ID that the PrinterState property
        /// above uses.
        /// </summary>
        IntPtr id_getPrinterState;
        /// <summary>
        /// The suffix mirrors the JNI signature (IILjava/lang/String;II)V. Every id_ field below is
        /// named the same way, so a name can be checked against the descriptor passed to
        /// GetMethodID.
        /// </summary>
        IntPtr id_addBarcode_IILjava_lang_String_II;
        /// <summary>
        /// Forwards to Java addBarcode, with arguments in this order: int, int, String, int, int.
        /// The call returns nothing.
        /// </summary>
        public unsafe void AddBarcode (int p0, int p1, string p2, int p3, int p4)
        {
            if (id_addBarcode_IILjava_lang_String_II == IntPtr.Zero)
                id_addBarcode_IILjava_lang_String_II = JNIEnv.GetMethodID (class_ref, "addBarcode", "(IILjava/lang/String;II)V");
            // Turns the managed string into a new Java string local reference. It must stay alive
            // until CallVoidMethod returns, and it is deleted right after.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            // Argument block on the stack with one JValue per Java parameter. Its length and order
            // must match the descriptor exactly: here five slots, with the string handle in slot
            // 2.
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (native_p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addBarcode_IILjava_lang_String_II, __args);
            // Frees the string local reference made above. In a long-running loop, skipping this
            // would fill the JNI local reference table.
            JNIEnv.DeleteLocalRef (native_p2);
        }

#pragma warning disable 0169
        /// <summary>
        /// Static delegate cache for the native-to-managed addBarcode path. The
        /// _JniMarshal_PPIILII_V shape it uses has two pointers, then int, int, pointer, int, int,
        /// and returns void.
        /// </summary>
        static Delegate cb_addBarcode_IILjava_lang_String_II;
        static Delegate GetAddBarcode_IILjava_lang_String_IIHandler ()
        {
            if (cb_addBarcode_IILjava_lang_String_II == null)
                cb_addBarcode_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILII_V) n_AddBarcode_IILjava_lang_String_II);
            return cb_addBarcode_IILjava_lang_String_II;
        }

        /// <summary>
        /// The string arrives as a raw handle (native_p2) and is turned into a managed string
        /// before the interface call.
        /// </summary>
        static void n_AddBarcode_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // GetString with DoNotTransfer copies the Java string's contents without deleting the
            // caller's reference.
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AddBarcode (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        IntPtr id_addImage_ILandroid_graphics_Bitmap_;
        /// <summary>
        /// Forwards to Java addImage(int, Bitmap). The bitmap goes across as the wrapper's existing
        /// handle, so no local reference is created and nothing needs deleting afterwards.
        /// </summary>
        public unsafe void AddImage (int p0, global::Android.Graphics.Bitmap p1)
        {
            if (id_addImage_ILandroid_graphics_Bitmap_ == IntPtr.Zero)
                id_addImage_ILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "addImage", "(ILandroid/graphics/Bitmap;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            // A null Bitmap becomes IntPtr.Zero, which Java receives as null. A non-null one
            // passes its existing handle without copying.
            __args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addImage_ILandroid_graphics_Bitmap_, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addImage path. Its _JniMarshal_PPIL_V shape is two
        /// pointers, an int and an object pointer.
        /// </summary>
        static Delegate cb_addImage_ILandroid_graphics_Bitmap_;
        static Delegate GetAddImage_ILandroid_graphics_Bitmap_Handler ()
        {
            if (cb_addImage_ILandroid_graphics_Bitmap_ == null)
                cb_addImage_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddImage_ILandroid_graphics_Bitmap_);
            return cb_addImage_ILandroid_graphics_Bitmap_;
        }

        static void n_AddImage_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Gets or creates a managed Bitmap wrapper for native_p1 without taking ownership of
            // the caller's reference.
            global::Android.Graphics.Bitmap p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AddImage (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_addImageFile_ILjava_lang_String_;
        /// <summary>
        /// Forwards to Java addImageFile(int, String). The string follows the same
        /// create-call-delete pattern as AddBarcode.
        /// </summary>
        public unsafe void AddImageFile (int p0, string p1)
        {
            if (id_addImageFile_ILjava_lang_String_ == IntPtr.Zero)
                id_addImageFile_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addImageFile", "(ILjava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (native_p1);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addImageFile_ILjava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p1);
        }

#pragma warning disable 0169
        /// <summary>
        /// This uses the same _JniMarshal_PPIL_V shape as addImage, because at the JNI level a
        /// string and a Bitmap are both object pointers.
        /// </summary>
        static Delegate cb_addImageFile_ILjava_lang_String_;
        static Delegate GetAddImageFile_ILjava_lang_String_Handler ()
        {
            if (cb_addImageFile_ILjava_lang_String_ == null)
                cb_addImageFile_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddImageFile_ILjava_lang_String_);
            return cb_addImageFile_ILjava_lang_String_;
        }

        /// <summary>
        /// Converts the string handle and passes the int through unchanged to AddImageFile.
        /// </summary>
        static void n_AddImageFile_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AddImageFile (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_addLineFeed_I;
        /// <summary>
        /// Forwards to Java addLineFeed(int). A single int argument needs no reference cleanup.
        /// </summary>
        public unsafe void AddLineFeed (int p0)
        {
            if (id_addLineFeed_I == IntPtr.Zero)
                id_addLineFeed_I = JNIEnv.GetMethodID (class_ref, "addLineFeed", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The one-slot argument block carries p0 as a JNI int.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addLineFeed_I, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addLineFeed path, with the pointer-pointer-int,
        /// void-returning shape.
        /// </summary>
        static Delegate cb_addLineFeed_I;
        static Delegate GetAddLineFeed_IHandler ()
        {
            if (cb_addLineFeed_I == null)
                cb_addLineFeed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_AddLineFeed_I);
            return cb_addLineFeed_I;
        }

        /// <summary>
        /// Passes the int straight through to AddLineFeed on the resolved managed object.
        /// </summary>
        static void n_AddLineFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.AddLineFeed (p0);
        }
#pragma warning restore 0169

        IntPtr id_addQRCode_IILjava_lang_String_;
        /// <summary>
        /// Forwards to Java addQRCode(int, int, String). The string is the third argument, so it
        /// sits in slot 2 of the argument block.
        /// </summary>
        public unsafe void AddQRCode (int p0, int p1, string p2)
        {
            if (id_addQRCode_IILjava_lang_String_ == IntPtr.Zero)
                id_addQRCode_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addQRCode", "(IILjava/lang/String;)V");
            // Local reference for p2. It is deleted after the call.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (native_p2);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addQRCode_IILjava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p2);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addQRCode path, typed as two pointers, two ints and an
        /// object pointer.
        /// </summary>
        static Delegate cb_addQRCode_IILjava_lang_String_;
        static Delegate GetAddQRCode_IILjava_lang_String_Handler ()
        {
            if (cb_addQRCode_IILjava_lang_String_ == null)
                cb_addQRCode_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AddQRCode_IILjava_lang_String_);
            return cb_addQRCode_IILjava_lang_String_;
        }

        /// <summary>
        /// Converts native_p2 to a managed string, then forwards all three values.
        /// </summary>
        static void n_AddQRCode_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AddQRCode (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_addRuiBarCode_Ljava_lang_String_III;
        /// <summary>
        /// Forwards to Java addRuiBarCode(String, int, int, int). The Z at the end of the
        /// descriptor means the Java boolean result is returned.
        /// </summary>
        public unsafe bool AddRuiBarCode (string p0, int p1, int p2, int p3)
        {
            if (id_addRuiBarCode_Ljava_lang_String_III == IntPtr.Zero)
                id_addRuiBarCode_Ljava_lang_String_III = JNIEnv.GetMethodID (class_ref, "addRuiBarCode", "(Ljava/lang/String;III)Z");
            // Here the string is the first Java parameter, so its handle goes in slot 0 and the
            // ints follow in slots 1 to 3.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            // The result is held in __rsval so the string local reference can be deleted before
            // returning it.
            bool __rsval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addRuiBarCode_Ljava_lang_String_III, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            return __rsval;
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addRuiBarCode path. The _JniMarshal_PPLIII_Z shape
        /// returns a boolean.
        /// </summary>
        static Delegate cb_addRuiBarCode_Ljava_lang_String_III;
        static Delegate GetAddRuiBarCode_Ljava_lang_String_IIIHandler ()
        {
            if (cb_addRuiBarCode_Ljava_lang_String_III == null)
                cb_addRuiBarCode_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_Z) n_AddRuiBarCode_Ljava_lang_String_III);
            return cb_addRuiBarCode_Ljava_lang_String_III;
        }

        /// <summary>
        /// Returns the managed result to the native caller as a JNI boolean.
        /// </summary>
        static bool n_AddRuiBarCode_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __rsval = __this.AddRuiBarCode (p0, p1, p2, p3);
            return __rsval;
        }
#pragma warning restore 0169

        IntPtr id_addRuiImage_Landroid_graphics_Bitmap_I;
        /// <summary>
        /// Forwards to Java addRuiImage(Bitmap, int) and returns its boolean. No temporary
        /// references are made, so there is nothing to clean up.
        /// </summary>
        public unsafe bool AddRuiImage (global::Android.Graphics.Bitmap p0, int p1)
        {
            if (id_addRuiImage_Landroid_graphics_Bitmap_I == IntPtr.Zero)
                id_addRuiImage_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "addRuiImage", "(Landroid/graphics/Bitmap;I)Z");
            JValue* __args = stackalloc JValue [2];
            // A null bitmap is sent as a Java null.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            bool __rsval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addRuiImage_Landroid_graphics_Bitmap_I, __args);
            return __rsval;
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addRuiImage path, typed as two pointers, an object
        /// pointer and an int, returning a boolean.
        /// </summary>
        static Delegate cb_addRuiImage_Landroid_graphics_Bitmap_I;
        static Delegate GetAddRuiImage_Landroid_graphics_Bitmap_IHandler ()
        {
            if (cb_addRuiImage_Landroid_graphics_Bitmap_I == null)
                cb_addRuiImage_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_AddRuiImage_Landroid_graphics_Bitmap_I);
            return cb_addRuiImage_Landroid_graphics_Bitmap_I;
        }

        /// <summary>
        /// Wraps the bitmap handle without taking ownership, then returns the managed
        /// implementation's boolean.
        /// </summary>
        static bool n_AddRuiImage_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __rsval = __this.AddRuiImage (p0, p1);
            return __rsval;
        }
#pragma warning restore 0169

        IntPtr id_addRuiQRCode_Ljava_lang_String_II;
        /// <summary>
        /// Forwards to Java addRuiQRCode(String, int, int) and returns its boolean. The string goes
        /// in slot 0.
        /// </summary>
        public unsafe bool AddRuiQRCode (string p0, int p1, int p2)
        {
            if (id_addRuiQRCode_Ljava_lang_String_II == IntPtr.Zero)
                id_addRuiQRCode_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "addRuiQRCode", "(Ljava/lang/String;II)Z");
            // Local reference for p0. It is deleted after the call, before the result is returned.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            bool __rsval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addRuiQRCode_Ljava_lang_String_II, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            return __rsval;
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addRuiQRCode path.
        /// </summary>
        static Delegate cb_addRuiQRCode_Ljava_lang_String_II;
        static Delegate GetAddRuiQRCode_Ljava_lang_String_IIHandler ()
        {
            if (cb_addRuiQRCode_Ljava_lang_String_II == null)
                cb_addRuiQRCode_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_Z) n_AddRuiQRCode_Ljava_lang_String_II);
            return cb_addRuiQRCode_Ljava_lang_String_II;
        }

        /// <summary>
        /// Converts the string handle and returns the boolean result of AddRuiQRCode.
        /// </summary>
        static bool n_AddRuiQRCode_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __rsval = __this.AddRuiQRCode (p0, p1, p2);
            return __rsval;
        }
#pragma warning restore 0169

        IntPtr id_addRuiText_Ljava_util_List_;
        /// <summary>
        /// Forwards to Java addRuiText(java.util.List) and returns its boolean. The managed list of
        /// PrintItemObj is turned into a Java list handle for the call.
        /// </summary>
        public unsafe bool AddRuiText (global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0)
        {
            if (id_addRuiText_Ljava_util_List_ == IntPtr.Zero)
                id_addRuiText_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addRuiText", "(Ljava/util/List;)Z");
            // ToLocalJniHandle produces a Java list as a local reference. It is released with
            // DeleteLocalRef after the call, just as strings are.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.ToLocalJniHandle (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            bool __rsval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addRuiText_Ljava_util_List_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            return __rsval;
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addRuiText path, with a single object-pointer argument
        /// and a boolean result.
        /// </summary>
        static Delegate cb_addRuiText_Ljava_util_List_;
        static Delegate GetAddRuiText_Ljava_util_List_Handler ()
        {
            if (cb_addRuiText_Ljava_util_List_ == null)
                cb_addRuiText_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddRuiText_Ljava_util_List_);
            return cb_addRuiText_Ljava_util_List_;
        }

        /// <summary>
        /// The native list handle reaches the managed side as a PrintItemObj list view.
        /// </summary>
        static bool n_AddRuiText_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // FromJniHandle with DoNotTransfer wraps the caller's list without taking over its
            // reference.
            global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __rsval = __this.AddRuiText (p0);
            return __rsval;
        }
#pragma warning restore 0169

        IntPtr id_addText_IIILjava_lang_String_;
        /// <summary>
        /// Forwards to Java addText(int, int, int, String). The string is last, so its handle fills
        /// slot 3 of the four-slot block.
        /// </summary>
        public unsafe void AddText (int p0, int p1, int p2, string p3)
        {
            if (id_addText_IIILjava_lang_String_ == IntPtr.Zero)
                id_addText_IIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addText", "(IIILjava/lang/String;)V");
            // Local reference for p3. It is deleted after CallVoidMethod.
            IntPtr native_p3 = JNIEnv.NewString (p3);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (native_p3);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addText_IIILjava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p3);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse addText path, with three ints and an object pointer.
        /// </summary>
        static Delegate cb_addText_IIILjava_lang_String_;
        static Delegate GetAddText_IIILjava_lang_String_Handler ()
        {
            if (cb_addText_IIILjava_lang_String_ == null)
                cb_addText_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_V) n_AddText_IIILjava_lang_String_);
            return cb_addText_IIILjava_lang_String_;
        }

        /// <summary>
        /// Converts native_p3 and forwards the three ints unchanged.
        /// </summary>
        static void n_AddText_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.AddText (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        IntPtr id_close;
        /// <summary>
        /// Forwards to Java close(). The "()V" descriptor takes no arguments and returns nothing,
        /// so the call passes no argument block.
        /// </summary>
        public unsafe void Close ()
        {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse close path, typed as just the two pointers.
        /// </summary>
        static Delegate cb_close;
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Resolves the managed object and calls Close on it.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        IntPtr id_goPaper_I;
        /// <summary>
        /// Forwards to Java goPaper(int) with a single int argument.
        /// </summary>
        public unsafe void GoPaper (int p0)
        {
            if (id_goPaper_I == IntPtr.Zero)
                id_goPaper_I = JNIEnv.GetMethodID (class_ref, "goPaper", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_goPaper_I, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse goPaper path.
        /// </summary>
        static Delegate cb_goPaper_I;
        static Delegate GetGoPaper_IHandler ()
        {
            if (cb_goPaper_I == null)
                cb_goPaper_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_GoPaper_I);
            return cb_goPaper_I;
        }

        /// <summary>
        /// Passes p0 straight through to GoPaper.
        /// </summary>
        static void n_GoPaper_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.GoPaper (p0);
        }
#pragma warning restore 0169

        IntPtr id_open;
        /// <summary>
        /// Forwards to Java open() and returns its int result unchanged.
        /// </summary>
        public unsafe int Open ()
        {
            if (id_open == IntPtr.Zero)
                id_open = JNIEnv.GetMethodID (class_ref, "open", "()I");
            return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_open);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse open path. It uses the same pointer-pointer-int shape as
        /// getPrinterState.
        /// </summary>
        static Delegate cb_open;
        static Delegate GetOpenHandler ()
        {
            if (cb_open == null)
                cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Open);
            return cb_open;
        }

        /// <summary>
        /// Returns the int from the managed Open to the native caller.
        /// </summary>
        static int n_Open (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Open ();
        }
#pragma warning restore 0169

        IntPtr id_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        /// <summary>
        /// Forwards to Java printBarCode with four ints, a String and an AidlPrinterListener. The
        /// listener goes across as its existing handle, and only the string needs a temporary
        /// reference.
        /// </summary>
        public unsafe void PrintBarCode (int p0, int p1, int p2, int p3, string p4, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p5)
        {
            if (id_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == IntPtr.Zero)
                id_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNIEnv.GetMethodID (class_ref, "printBarCode", "(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V");
            // Local reference for the string in slot 4. It is deleted after the call.
            IntPtr native_p4 = JNIEnv.NewString (p4);
            JValue* __args = stackalloc JValue [6];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (native_p4);
            // A null listener becomes a Java null. Otherwise the listener wrapper's own handle is
            // passed, and this method does not delete it.
            __args [5] = new JValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_, __args);
            JNIEnv.DeleteLocalRef (native_p4);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse printBarCode path. The _JniMarshal_PPIIIILL_V shape has
        /// four ints and two object pointers.
        /// </summary>
        static Delegate cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        static Delegate GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIILL_V) n_PrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Converts both object arguments before the call: the string is copied, and the listener
        /// handle is wrapped as IAidlPrinterListener.
        /// </summary>
        static void n_PrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the listener reference owned by the native caller.
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p5 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener> (native_p5, JniHandleOwnership.DoNotTransfer);
            __this.PrintBarCode (p0, p1, p2, p3, p4, p5);
        }
#pragma warning restore 0169

        IntPtr id_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        /// <summary>
        /// Forwards to Java printBmp(int, int, int, Bitmap, AidlPrinterListener). Both object
        /// arguments pass existing handles, or null, so no cleanup follows the call.
        /// </summary>
        public unsafe void PrintBmp (int p0, int p1, int p2, global::Android.Graphics.Bitmap p3, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p4)
        {
            if (id_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == IntPtr.Zero)
                id_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNIEnv.GetMethodID (class_ref, "printBmp", "(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            // Slots 3 and 4 each map a null managed object to a Java null.
            __args [3] = new JValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
            __args [4] = new JValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse printBmp path, with three ints and two object pointers.
        /// </summary>
        static Delegate cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        static Delegate GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_V) n_PrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Wraps the bitmap and listener handles without taking ownership, then forwards all five
        /// arguments.
        /// </summary>
        static void n_PrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap p3 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p3, JniHandleOwnership.DoNotTransfer);
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p4 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener> (native_p4, JniHandleOwnership.DoNotTransfer);
            __this.PrintBmp (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        IntPtr id_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        /// <summary>
        /// Forwards to Java printQrCode(int, int, int, String, AidlPrinterListener). It has the
        /// same shape as printBmp, except that slot 3 is a string.
        /// </summary>
        public unsafe void PrintQrCode (int p0, int p1, int p2, string p3, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p4)
        {
            if (id_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == IntPtr.Zero)
                id_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNIEnv.GetMethodID (class_ref, "printQrCode", "(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V");
            // Only the string gets a new local reference here, and it is deleted after the call.
            // The listener handle is borrowed.
            IntPtr native_p3 = JNIEnv.NewString (p3);
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (native_p3);
            __args [4] = new JValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_, __args);
            JNIEnv.DeleteLocalRef (native_p3);
        }

#pragma warning disable 0169
        /// <summary>
        /// This reuses the _JniMarshal_PPIIILL_V shape from printBmp, because a string and a Bitmap
        /// are both object pointers at the JNI level.
        /// </summary>
        static Delegate cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        static Delegate GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_V) n_PrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Copies the string, wraps the listener, and forwards both to PrintQrCode.
        /// </summary>
        static void n_PrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p4 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener> (native_p4, JniHandleOwnership.DoNotTransfer);
            __this.PrintQrCode (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        IntPtr id_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        /// <summary>
        /// Forwards to Java printRuiQueue with only a listener. A null listener is sent as a Java
        /// null.
        /// </summary>
        public unsafe void PrintRuiQueue (global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p0)
        {
            if (id_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == IntPtr.Zero)
                id_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNIEnv.GetMethodID (class_ref, "printRuiQueue", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse printRuiQueue path, with a single object pointer.
        /// </summary>
        static Delegate cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        static Delegate GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Wraps the listener handle and passes it to PrintRuiQueue.
        /// </summary>
        static void n_PrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p0 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PrintRuiQueue (p0);
        }
#pragma warning restore 0169

        IntPtr id_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        /// <summary>
        /// Forwards to Java printText(List, AidlPrinterListener). The list is converted the same
        /// way as in AddRuiText, and the listener is passed as its handle.
        /// </summary>
        public unsafe void PrintText (global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p1)
        {
            if (id_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == IntPtr.Zero)
                id_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNIEnv.GetMethodID (class_ref, "printText", "(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V");
            // The list's local reference in slot 0 is deleted after the call. The listener in slot
            // 1 is not, because it belongs to its managed wrapper.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.ToLocalJniHandle (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse printText path, typed as two object pointers.
        /// </summary>
        static Delegate cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        static Delegate GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_printText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Wraps both the list and the listener with DoNotTransfer before calling PrintText.
        /// </summary>
        static void n_PrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.PrintText (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_resetQueue;
        /// <summary>
        /// Forwards to Java resetQueue() and returns its boolean. It has no arguments and nothing
        /// to release.
        /// </summary>
        public unsafe bool ResetQueue ()
        {
            if (id_resetQueue == IntPtr.Zero)
                id_resetQueue = JNIEnv.GetMethodID (class_ref, "resetQueue", "()Z");
            return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_resetQueue);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse resetQueue path, with the pointer-pointer shape returning
        /// a boolean.
        /// </summary>
        static Delegate cb_resetQueue;
        static Delegate GetResetQueueHandler ()
        {
            if (cb_resetQueue == null)
                cb_resetQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ResetQueue);
            return cb_resetQueue;
        }

        /// <summary>
        /// Returns the boolean from the managed ResetQueue.
        /// </summary>
        static bool n_ResetQueue (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.ResetQueue ();
        }
#pragma warning restore 0169

        IntPtr id_setPrinterGray_I;
        /// <summary>
        /// Forwards to Java setPrinterGray(int) with a single int argument.
        /// </summary>
        public unsafe void SetPrinterGray (int p0)
        {
            if (id_setPrinterGray_I == IntPtr.Zero)
                id_setPrinterGray_I = JNIEnv.GetMethodID (class_ref, "setPrinterGray", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPrinterGray_I, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse setPrinterGray path.
        /// </summary>
        static Delegate cb_setPrinterGray_I;
        static Delegate GetSetPrinterGray_IHandler ()
        {
            if (cb_setPrinterGray_I == null)
                cb_setPrinterGray_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPrinterGray_I);
            return cb_setPrinterGray_I;
        }

        /// <summary>
        /// Passes p0 straight through to SetPrinterGray.
        /// </summary>
        static void n_SetPrinterGray_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetPrinterGray (p0);
        }
#pragma warning restore 0169

        IntPtr id_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        /// <summary>
        /// Forwards to Java start with a listener argument. The listener's handle is borrowed, or
        /// null is sent, so nothing is deleted afterwards.
        /// </summary>
        public unsafe void Start (global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p0)
        {
            if (id_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == IntPtr.Zero)
                id_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNIEnv.GetMethodID (class_ref, "start", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse start path. It uses the same single-object-pointer shape
        /// as printRuiQueue.
        /// </summary>
        static Delegate cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        static Delegate GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler ()
        {
            if (cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ == null)
                cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_);
            return cb_start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_;
        }

        /// <summary>
        /// Wraps the listener handle and calls Start on the managed object.
        /// </summary>
        static void n_Start_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p0 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Start (p0);
        }
#pragma warning restore 0169

        IntPtr id_asBinder;
        /// <summary>
        /// Forwards to Java asBinder() and wraps the returned object as IBinder.
        /// </summary>
        public unsafe global::Android.OS.IBinder AsBinder ()
        {
            if (id_asBinder == IntPtr.Zero)
                id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
            // CallObjectMethod returns a new local reference. TransferLocalRef hands it to the
            // resulting wrapper, which releases it, so this method does not delete it itself.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the reverse asBinder path. Its _JniMarshal_PP_L shape returns an
        /// object pointer.
        /// </summary>
        static Delegate cb_asBinder;
        static Delegate GetAsBinderHandler ()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Returns an object to native code, so the managed IBinder has to be turned back into a
        /// JNI handle.
        /// </summary>
        static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives the native caller a fresh local reference to the binder's
            // Java object, valid within the caller's JNI frame.
            return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
        }
#pragma warning restore 0169

    }
}
