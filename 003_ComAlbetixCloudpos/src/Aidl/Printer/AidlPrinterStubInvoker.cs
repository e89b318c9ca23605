/*
 * Wraps a Java object of class com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub so managed code
 * can call its printer operations through JNI. Each override packs its arguments into a
 * stack-allocated JniArgumentValue array in the order of the Java signature. It hands that array,
 * with a "name.(signature)return" key, to the shared _members table, which resolves and invokes
 * the Java method on the wrapped instance. Strings and lists become new JNI local references that
 * are deleted in a finally block. Bitmaps and listeners are passed by their existing handle and
 * kept reachable with GC.KeepAlive until the call returns.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Printer
{
    /// <summary>
    /// Binds this type to the existing Java class named here; DoNotGenerateAcw=true means no Java
    /// callable wrapper class is created for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub", DoNotGenerateAcw=true)]
    internal class AidlPrinterStubInvoker : global::Com.Albetix.Cloudpos.Aidl.Printer.AidlPrinterStub {

        /// <summary>
        /// Wraps an existing Java object: handle is its JNI reference and transfer says how this
        /// peer takes ownership of that reference, both passed unchanged to the base class.
        /// </summary>
        public AidlPrinterStubInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Static member table shared by all instances and keyed to the Java class name; it
        /// resolves and caches method IDs from the string keys used below, so a key whose name or
        /// signature does not match the Java class fails only when that method is called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub", typeof (AidlPrinterStubInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning the static table makes every instance look up methods against the same
            // Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Ties the runtime's threshold type to the managed peer type registered with _members,
            // which is this invoker class.
            get { return _members.ManagedPeerType; }
        }
        public override unsafe int PrinterState {
            [global::Android.Runtime.RegisterAttribute ("getPrinterState", "()I", "GetGetPrinterStateHandler")]
            get {
                const string __id = "getPrinterState.()I";
                // getPrinterState takes no arguments, so null is passed instead of an argument
                // array, and the Java int is returned as is.
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addBarcode", "(IILjava/lang/String;II)V", "GetAddBarcode_IILjava_lang_String_IIHandler")]
        public override unsafe void AddBarcode (int p0, int p1, string p2, int p3, int p4)
        {
            // Creates a Java string local reference from p2; it must be freed explicitly because
            // the managed GC does not release JNI local references and each thread has a limited
            // number of them.
            global::System.IntPtr jnip2 = global::Android.Runtime.JNIEnv.NewString (p2);
            try {
                // Five slots, one per Java parameter, filled in the order of
                // (IILjava/lang/String;II), so the string handle sits in the third slot.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (jnip2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                // The abstract invocation dispatches virtually on the Java object, so whichever
                // concrete Java implementation backs this instance runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addBarcode.(IILjava/lang/String;II)V", this, __args);
            } finally {
                // Sits in finally so the string reference is deleted even when the Java call
                // throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip2);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addImage", "(ILandroid/graphics/Bitmap;)V", "GetAddImage_ILandroid_graphics_Bitmap_Handler")]
        public override unsafe void AddImage (int p0, global::Android.Graphics.Bitmap p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                // A null bitmap becomes IntPtr.Zero, which Java receives as null; otherwise the
                // bitmap's own handle is passed, so no new reference is made and none has to be
                // deleted.
                __args [1] = new JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addImage.(ILandroid/graphics/Bitmap;)V", this, __args);
            } finally {
                // Keeps the bitmap's managed peer reachable until Java returns; without it the GC
                // could collect the peer and release its handle while Java still uses it.
                global::System.GC.KeepAlive (p1);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addImageFile", "(ILjava/lang/String;)V", "GetAddImageFile_ILjava_lang_String_Handler")]
        public override unsafe void AddImageFile (int p0, string p1)
        {
            // Same string handling as AddBarcode: a local reference is made for the second
            // argument and deleted after the call.
            global::System.IntPtr jnip1 = global::Android.Runtime.JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (jnip1);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addImageFile.(ILjava/lang/String;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip1);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addLineFeed", "(I)V", "GetAddLineFeed_IHandler")]
        public override unsafe void AddLineFeed (int p0)
        {
            // Only a primitive int is passed, so nothing needs freeing and no try/finally is used.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("addLineFeed.(I)V", this, __args);
        }

        [global::Android.Runtime.RegisterAttribute ("addQRCode", "(IILjava/lang/String;)V", "GetAddQRCode_IILjava_lang_String_Handler")]
        public override unsafe void AddQRCode (int p0, int p1, string p2)
        {
            global::System.IntPtr jnip2 = global::Android.Runtime.JNIEnv.NewString (p2);
            try {
                // Three slots in the (int, int, String) order of addQRCode's signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (jnip2);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addQRCode.(IILjava/lang/String;)V", this, __args);
            } finally {
                // Frees the string reference made for p2 once the Java call is over.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip2);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addRuiBarCode", "(Ljava/lang/String;III)Z", "GetAddRuiBarCode_Ljava_lang_String_IIIHandler")]
        public override unsafe bool AddRuiBarCode (string p0, int p1, int p2, int p3)
        {
            // Here the string is the first Java parameter, so its handle goes into slot 0.
            global::System.IntPtr jnip0 = global::Android.Runtime.JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (jnip0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                // The Java boolean is returned only after the finally block has deleted the string
                // reference.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("addRuiBarCode.(Ljava/lang/String;III)Z", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addRuiImage", "(Landroid/graphics/Bitmap;I)Z", "GetAddRuiImage_Landroid_graphics_Bitmap_IHandler")]
        public override unsafe bool AddRuiImage (global::Android.Graphics.Bitmap p0, int p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // This signature puts the bitmap first and the int second, the reverse of
                // AddImage's (int, Bitmap) order.
                __args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("addRuiImage.(Landroid/graphics/Bitmap;I)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addRuiQRCode", "(Ljava/lang/String;II)Z", "GetAddRuiQRCode_Ljava_lang_String_IIHandler")]
        public override unsafe bool AddRuiQRCode (string p0, int p1, int p2)
        {
            global::System.IntPtr jnip0 = global::Android.Runtime.JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (jnip0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                // Same string-first layout as AddRuiBarCode, with two ints after it and a boolean
                // result.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("addRuiQRCode.(Ljava/lang/String;II)Z", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addRuiText", "(Ljava/util/List;)Z", "GetAddRuiText_Ljava_util_List_Handler")]
        public override unsafe bool AddRuiText (global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0)
        {
            // Builds a Java java.util.List local reference from the managed list p0 so it can be
            // passed as the single argument.
            global::System.IntPtr jnip0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (jnip0);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("addRuiText.(Ljava/util/List;)Z", this, __args);
            } finally {
                // The list reference is deleted and p0 kept alive only after the call, so Java
                // never sees a freed list.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip0);
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("addText", "(IIILjava/lang/String;)V", "GetAddText_IIILjava_lang_String_Handler")]
        public override unsafe void AddText (int p0, int p1, int p2, string p3)
        {
            global::System.IntPtr jnip3 = global::Android.Runtime.JNIEnv.NewString (p3);
            try {
                // The string is the fourth parameter, so slots 0 to 2 carry the three ints and
                // slot 3 the string handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (jnip3);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addText.(IIILjava/lang/String;)V", this, __args);
            } finally {
                // Frees the string reference made for p3 once the Java call is over.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip3);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler")]
        public override unsafe void Close ()
        {
            const string __id = "close.()V";
            // close takes no arguments, so null is passed for the argument array.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

        [global::Android.Runtime.RegisterAttribute ("goPaper", "(I)V", "GetGoPaper_IHandler")]
        public override unsafe void GoPaper (int p0)
        {
            // One int argument and no references to free, as in AddLineFeed.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("goPaper.(I)V", this, __args);
        }

        [global::Android.Runtime.RegisterAttribute ("open", "()I", "GetOpenHandler")]
        public override unsafe int Open ()
        {
            const string __id = "open.()I";
            // Returns the int produced by the Java open method unchanged.
            return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
        }

        [global::Android.Runtime.RegisterAttribute ("printBarCode", "(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBarCode_IIIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public override unsafe void PrintBarCode (int p0, int p1, int p2, int p3, string p4, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p5)
        {
            global::System.IntPtr jnip4 = global::Android.Runtime.JNIEnv.NewString (p4);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (jnip4);
                // The listener goes by its existing handle, or as Java null when p5 is null; a
                // non-null listener must derive from Java.Lang.Object, or the cast throws
                // InvalidCastException before the call.
                __args [5] = new JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("printBarCode.(IIIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", this, __args);
            } finally {
                // Only the string was newly created here, so only it is deleted; the listener is
                // just kept reachable through the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip4);
                global::System.GC.KeepAlive (p5);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("printBmp", "(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintBmp_IIILandroid_graphics_Bitmap_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public override unsafe void PrintBmp (int p0, int p1, int p2, global::Android.Graphics.Bitmap p3, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p4)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                // Both object arguments pass by handle without new references, so the finally
                // block only keeps them alive and deletes nothing.
                __args [3] = new JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                __args [4] = new JniArgumentValue ((p4 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("printBmp.(IIILandroid/graphics/Bitmap;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", this, __args);
            } finally {
                // Both the bitmap and listener peers stay reachable until Java has returned.
                global::System.GC.KeepAlive (p3);
                global::System.GC.KeepAlive (p4);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("printQrCode", "(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintQrCode_IIILjava_lang_String_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public override unsafe void PrintQrCode (int p0, int p1, int p2, string p3, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p4)
        {
            global::System.IntPtr jnip3 = global::Android.Runtime.JNIEnv.NewString (p3);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                // The string takes slot 3 after three ints, with the listener handle or Java null
                // in slot 4.
                __args [3] = new JniArgumentValue (jnip3);
                __args [4] = new JniArgumentValue ((p4 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("printQrCode.(IIILjava/lang/String;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", this, __args);
            } finally {
                // Deletes the string reference for p3 and keeps the listener alive until this
                // point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip3);
                global::System.GC.KeepAlive (p4);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("printRuiQueue", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintRuiQueue_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public override unsafe void PrintRuiQueue (global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is sent to Java as null; otherwise its existing handle is used.
                __args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("printRuiQueue.(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", this, __args);
            } finally {
                // No reference was created, so the only cleanup is keeping p0 reachable.
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("printText", "(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetPrintText_Ljava_util_List_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public override unsafe void PrintText (global::System.Collections.Generic.IList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj> p0, global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p1)
        {
            // Same list conversion as AddRuiText, with the listener placed in the second slot.
            global::System.IntPtr jnip0 = global::Android.Runtime.JavaList<global::Com.Albetix.Cloudpos.Aidl.Printer.PrintItemObj>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (jnip0);
                __args [1] = new JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("printText.(Ljava/util/List;Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", this, __args);
            } finally {
                // Deletes the list reference, then keeps both the managed list and the listener
                // reachable until here.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jnip0);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("resetQueue", "()Z", "GetResetQueueHandler")]
        public override unsafe bool ResetQueue ()
        {
            const string __id = "resetQueue.()Z";
            // No arguments, so null is passed; the Java boolean result is returned unchanged.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
        }

        [global::Android.Runtime.RegisterAttribute ("setPrinterGray", "(I)V", "GetSetPrinterGray_IHandler")]
        public override unsafe void SetPrinterGray (int p0)
        {
            // Passes one int to setPrinterGray; as a primitive it needs no cleanup.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("setPrinterGray.(I)V", this, __args);
        }

        [global::Android.Runtime.RegisterAttribute ("start", "(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", "GetStart_Lcom_albetix_cloudpos_aidl_printer_AidlPrinterListener_Handler")]
        public override unsafe void Start (global::Com.Albetix.Cloudpos.Aidl.Printer.IAidlPrinterListener p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the listener handle, or Java null when p0 is null, as the only argument.
                __args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("start.(Lcom/albetix/cloudpos/aidl/printer/AidlPrinterListener;)V", this, __args);
            } finally {
                // Keeps the listener's managed peer alive until start has returned.
                global::System.GC.KeepAlive (p0);
            }
        }

    }
}
