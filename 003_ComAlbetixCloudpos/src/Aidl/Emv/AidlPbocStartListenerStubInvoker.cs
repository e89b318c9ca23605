/*
 * Lets managed code call the callback methods of a Java object whose class is the abstract
 * AidlPbocStartListener$Stub, wrapping an existing JNI handle rather than creating a Java object.
 * Each override packs its arguments into a stack-allocated JNI argument array in Java signature
 * order. It then dispatches through the shared static member table by a "name.signature" key.
 * Strings and arrays are first turned into JNI local references and released in finally blocks, so
 * a Java-side exception does not leak them. Managed arrays passed in are refreshed from the Java
 * array after the call, and object and array arguments are kept alive until the call returns.
 */
namespace Com.Albetix.Cloudpos.Aidl.Emv
{
    /// <summary>
    /// The registered name ties this type to the Java Stub class, and DoNotGenerateAcw stops a Java
    /// callable wrapper being produced for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub", DoNotGenerateAcw=true)]
    internal class AidlPbocStartListenerStubInvoker : global::Com.Albetix.Cloudpos.Aidl.Emv.AidlPbocStartListenerStub {
        /// <summary>
        /// The handle is a reference to an existing Java object; transfer tells the base class
        /// whether this wrapper takes over that reference or must make its own.
        /// </summary>
        public AidlPbocStartListenerStubInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        [global::Android.Runtime.RegisterAttribute ("onConfirmCardInfo", "(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", "GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler")]
        public override unsafe void OnConfirmCardInfo (global::Com.Albetix.Cloudpos.Aidl.Emv.CardInfo? p0)
        {
            // The try/finally exists only so GC.KeepAlive still runs when the Java call throws.
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null card maps to IntPtr.Zero so Java receives null; otherwise the wrapper's
                // existing handle is passed as is, which is why no local reference is created or
                // deleted here.
                __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The key must match the Java method name and JNI signature exactly, because it is
                // used to find and cache the method ID; the call is dispatched virtually to the
                // Java object's override.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onConfirmCardInfo.(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", this, __args);
            } finally {
                // Without this, p0's wrapper could be collected and its handle released while Java
                // is still using it during the call.
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("onError", "(I)V", "GetOnError_IHandler")]
        public override unsafe void OnError (int p0)
        {
            // An int goes across by value, so there is no reference to release and no try/finally
            // is needed.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("onError.(I)V", this, __args);
        }

        [global::Android.Runtime.RegisterAttribute ("onReadCardLoadLog", "(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", "GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler")]
        public override unsafe void OnReadCardLoadLog (string? p0, string? p1, global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog[]? p2)
        {
            // The local references are made before the try, so the finally only deletes references
            // that exist.
            var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            var native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
            try  {
                // Slot order must follow the signature: two strings, then the PCardLoadLog array.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                __args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onReadCardLoadLog.(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                        // A null managed array has no Java array to copy from or delete, so both
                        // steps are skipped.
                        if (p2 != null) {
                        // Copies the Java array's elements back into p2, so replacements made by
                        // the Java side are visible to the caller, before the local reference is
                        // dropped.
                        global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                        }
                // Keeps the managed array and its element wrappers reachable until the copy-back
                // and deletion are done.
                global::System.GC.KeepAlive (p2);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("onReadCardOffLineBalance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public override unsafe void OnReadCardOffLineBalance (string? p0, string? p1, string? p2, string? p3)
        {
            // Four separate local references, one for each string; each one is deleted in the
            // finally below.
            var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            var native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
            var native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                __args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
                __args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
                // The four strings fill the four String slots of the signature in the same order
                // as the parameters.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onReadCardOffLineBalance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("onReadCardTransLog", "([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", "GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler")]
        public override unsafe void OnReadCardTransLog (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog[]? p0)
        {
            // The PCardTransLog array becomes a Java array before the call, so its elements can be
            // read on the Java side.
            var native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onReadCardTransLog.([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", this, __args);
            } finally {
                        // Same copy-back rule as OnReadCardLoadLog: only a non-null managed array
                        // is refreshed from Java and its local reference freed.
                        if (p0 != null) {
                        global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                        }
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("onRequestOnline", "()V", "GetOnRequestOnlineHandler")]
        public override unsafe void OnRequestOnline ()
        {
            // The Java method takes no parameters, so no argument array is built and null is
            // passed.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("onRequestOnline.()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute ("onTransResult", "(I)V", "GetOnTransResult_IHandler")]
        public override unsafe void OnTransResult (int p0)
        {
            // One int slot matching the "(I)V" signature; nothing to clean up afterwards.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("onTransResult.(I)V", this, __args);
        }

        [global::Android.Runtime.RegisterAttribute ("requestAidSelect", "(I[Ljava/lang/String;)V", "GetRequestAidSelect_IarrayLjava_lang_String_Handler")]
        public override unsafe void RequestAidSelect (int p0, string[]? p1)
        {
            // Only the string array needs conversion; the int in the first slot is passed
            // directly.
            var native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                // Argument order is int then String[], as "(I[Ljava/lang/String;)V" requires.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("requestAidSelect.(I[Ljava/lang/String;)V", this, __args);
            } finally {
                        // After the call the managed string array receives any elements the Java
                        // side replaced; a null p1 skips this.
                        if (p1 != null) {
                        global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                        }
                global::System.GC.KeepAlive (p1);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("requestEcashTipsConfirm", "()V", "GetRequestEcashTipsConfirmHandler")]
        public override unsafe void RequestEcashTipsConfirm ()
        {
            // Like OnRequestOnline, this is a no-argument call, so it passes null instead of an
            // argument array.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("requestEcashTipsConfirm.()V", this, null);
        }

        [global::Android.Runtime.RegisterAttribute ("requestImportAmount", "(I)V", "GetRequestImportAmount_IHandler")]
        public override unsafe void RequestImportAmount (int p0)
        {
            // One int slot matching the "(I)V" signature; nothing to clean up afterwards.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("requestImportAmount.(I)V", this, __args);
        }

        [global::Android.Runtime.RegisterAttribute ("requestImportPin", "(IZLjava/lang/String;)V", "GetRequestImportPin_IZLjava_lang_String_Handler")]
        public override unsafe void RequestImportPin (int p0, bool p1, string? p2)
        {
            // Only the string argument needs a local reference; the int and the bool go across by
            // value.
            var native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // The C# bool fills the Z (JNI boolean) slot of "(IZLjava/lang/String;)V".
                __args [1] = new global::Java.Interop.JniArgumentValue (p1);
                __args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("requestImportPin.(IZLjava/lang/String;)V", this, __args);
            } finally {
                // Deleted even if the Java call throws, so repeated prompts do not use up the
                // local reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("requestTipsConfirm", "(Ljava/lang/String;)V", "GetRequestTipsConfirm_Ljava_lang_String_Handler")]
        public override unsafe void RequestTipsConfirm (string? p0)
        {
            // Made before the try, so the finally deletes only a reference that exists.
            var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("requestTipsConfirm.(Ljava/lang/String;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("requestUserAuth", "(ILjava/lang/String;)V", "GetRequestUserAuth_ILjava_lang_String_Handler")]
        public override unsafe void RequestUserAuth (int p0, string? p1)
        {
            // The int in slot 0 is passed directly; only the string in slot 1 needs a local
            // reference.
            var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            try  {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("requestUserAuth.(ILjava/lang/String;)V", this, __args);
            } finally {
                // Freed in the finally, so the reference is released on both normal return and
                // exception.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Built once for the type; it binds the Java class name to this invoker and holds the
        /// cache of method IDs used by every override above.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub", typeof (AidlPbocStartListenerStubInvoker));
    }
}
