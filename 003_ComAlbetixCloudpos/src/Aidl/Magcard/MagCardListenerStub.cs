/*
 * Binds the Java class MagCardListener$Stub into managed code, so a .NET type can act as a Binder
 * that receives five card-read callbacks and Java listener objects can be called from .NET. Calls
 * from Java come in through static n_ methods. The runtime asks the Get...Handler method named in
 * each Register attribute for a cached delegate. The n_ method then rebuilds the managed wrapper
 * for the Java this pointer and its arguments and invokes the managed override. Calls out to Java
 * go through the shared _members table, which finds each Java method by a name-plus-JNI-signature
 * string, and the nested Proxy type repeats this pattern for the Java Proxy class, forwarding
 * every listener method to Java instead of leaving it abstract.
 */
namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
    /// <summary>
    /// Maps this managed type onto the existing Java Stub class; DoNotGenerateAcw stops the build
    /// from emitting a Java callable wrapper, so that Java class is used directly.
    /// </summary>
    [global::Android.Runtime.Register("com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub", DoNotGenerateAcw = true)]
    public abstract unsafe class MagCardListenerStub : global::Android.OS.Binder, IMagCardListener, global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The five abstract callbacks are what a concrete listener implements; the third Register
        /// argument names the static handler getter the runtime uses to route the Java call onto
        /// the managed override.
        /// </summary>
        [global::Android.Runtime.Register("onCanceled", "()V", "GetOnCanceledHandler")]
        public abstract void OnCanceled();

        [global::Android.Runtime.Register("onError", "(I)V", "GetOnError_IHandler")]
        public abstract void OnError(int p0);

        [global::Android.Runtime.Register("onGetTrackFail", "()V", "GetOnGetTrackFailHandler")]
        public abstract void OnGetTrackFail();

        /// <summary>
        /// TrackData arrives as a managed wrapper around the Java object; see n_OnSuccess for how a
        /// null Java argument reaches this method.
        /// </summary>
        [global::Android.Runtime.Register("onSuccess", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", "GetOnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler")]
        public abstract void OnSuccess(global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData p0);

        [global::Android.Runtime.Register("onTimeout", "()V", "GetOnTimeoutHandler")]
        public abstract void OnTimeout();

        /// <summary>
        /// JNI handle of the Java Stub class taken from _members; new hides the inherited class_ref
        /// so lookups through this type resolve against the Stub class.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the base Java.Lang.Object code, so its invocations
        /// target the Stub class and not Binder.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType expose the Java class handle and managed type held by
        /// _members to the base peer machinery.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper takes over the given
        /// JNI reference, and the invoker subclass is built through this path.
        /// </summary>
        protected MagCardListenerStub (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java Stub instance when managed code constructs a listener with no
        /// arguments.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public MagCardListenerStub () : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means this object is already bound to a Java peer, so creating a
            // second Java instance is skipped.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // StartCreateInstance makes the Java object with the no-argument constructor for the
            // runtime type, SetHandle adopts the returned local reference as this wrapper's
            // handle, and FinishCreateInstance completes construction; the three steps run in this
            // sequence.
            global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", (Java.Interop.IJavaPeerable)this, null);
        }


        /// <summary>
        /// Delegate for the Java asBinder callback, built on first request and reused on every
        /// later call.
        /// </summary>
        static global::System.Delegate? cb_asBinder;
#pragma warning disable 0169
        static global::System.Delegate GetAsBinderHandler ()
        {
            if (cb_asBinder == null)
                cb_asBinder = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Java's entry point for asBinder: finds the managed wrapper for the Java this pointer
        /// without taking ownership of that reference, calls AsBinder, and returns a new local JNI
        /// reference to the result for Java to use.
        /// </summary>
        static global::System.IntPtr n_AsBinder (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AsBinder ());
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder? AsBinder ()
        {
            // Calls asBinder on the Java object; TransferLocalRef gives the returned local
            // reference to the new wrapper so it is released with it.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Turns a raw IBinder into the listener interface entirely through the static Java
        /// asInterface; a null binder is sent as a zero handle, and Java's result, which may be
        /// null, is wrapped as IMagCardListener.
        /// </summary>
        [global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/magcard/MagCardListener;", "")]
        public static unsafe global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener? AsInterface (global::Android.OS.IBinder? p0)
        {
            try {
                 // The single JNI argument lives on the stack for the duration of this call only.
                 Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
                __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/magcard/MagCardListener;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the binder wrapper reachable until the JNI call has used its raw handle,
                // so finalization cannot release that reference mid-call.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached delegate for Java's onTransact entry point, created on first request.
        /// </summary>
        static global::System.Delegate? cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        static global::System.Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
                cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
            return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Rebuilds wrappers for this object and both Parcels without taking ownership, because
        /// those references belong to the Java caller, then dispatches to the virtual OnTransact so
        /// a managed override sees the transaction.
        /// </summary>
        static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0, global::System.IntPtr native_p1, global::System.IntPtr native_p2, int p3)
        {
            global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The override's boolean result goes straight back to Java as the onTransact return
            // value.
            bool __ret = __this.OnTransact (p0, p1, p2, p3);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// By default forwards the transaction code, the two Parcels and the flags, in that order,
        /// to Java's onTransact on this object.
        /// </summary>
        [global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
        {
            try {
                 Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [4];
                __args [0] = new Java.Interop.JniArgumentValue (p0);
                // Null Parcels are passed to Java as zero handles.
                __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new Java.Interop.JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                __args [3] = new Java.Interop.JniArgumentValue (p3);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, __args);
            } finally {
                // Both Parcel wrappers stay reachable until the Java call has returned.
                global::System.GC.KeepAlive (p1);
                global::System.GC.KeepAlive (p2);
            }
        }

        /// <summary>
        /// The handler pairs below follow the asBinder pattern: one cached delegate per Java
        /// callback, each wrapping an n_ method that finds the managed listener and calls its
        /// abstract override.
        /// </summary>
        static global::System.Delegate? cb_onCanceled;
#pragma warning disable 0169
        static global::System.Delegate GetOnCanceledHandler ()
        {
            if (cb_onCanceled == null)
                cb_onCanceled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_V) n_OnCanceled);
            return cb_onCanceled;
        }

        static void n_OnCanceled (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the Java caller; the
            // null-forgiving operator assumes a managed peer exists for it.
            global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnCanceled ();
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_onError_I;
#pragma warning disable 0169
        static global::System.Delegate GetOnError_IHandler ()
        {
            if (cb_onError_I == null)
                cb_onError_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPI_V) n_OnError_I);
            return cb_onError_I;
        }

        /// <summary>
        /// The Java int is handed to OnError unchanged.
        /// </summary>
        static void n_OnError_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnError (p0);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_onGetTrackFail;
#pragma warning disable 0169
        static global::System.Delegate GetOnGetTrackFailHandler ()
        {
            if (cb_onGetTrackFail == null)
                cb_onGetTrackFail = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_V) n_OnGetTrackFail);
            return cb_onGetTrackFail;
        }

        static void n_OnGetTrackFail (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnGetTrackFail ();
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_;
#pragma warning disable 0169
        static global::System.Delegate GetOnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler ()
        {
            if (cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_ == null)
                cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPL_V) n_OnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_);
            return cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_;
        }

        static void n_OnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A null TrackData from Java becomes null here, and the null-forgiving operator passes
            // it on to OnSuccess as is, so implementations can still receive null.
            global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData? p0 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (p0!);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_onTimeout;
#pragma warning disable 0169
        static global::System.Delegate GetOnTimeoutHandler ()
        {
            if (cb_onTimeout == null)
                cb_onTimeout = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_V) n_OnTimeout);
            return cb_onTimeout;
        }

        static void n_OnTimeout (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnTimeout ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Member table for the Java Stub class, shared by every method above; each Invoke call
        /// looks up its target here by name and JNI signature, so those strings must match the Java
        /// class exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub", typeof (global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub));

		/// <summary>
		/// Binding for the Java Proxy nested class, which implements the listener by calling
		/// through to Java; it can be created only from an existing Java handle, through its
		/// protected constructor.
		/// </summary>
		[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener {

			/// <summary>
			/// Proxy's own class handle, hiding the inherited one so lookups through this type
			/// resolve against the Proxy class.
			/// </summary>
			internal new static global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same role as in the outer type, but backed by the Proxy member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Adopts an existing Java Proxy reference, taking ownership only as transfer directs.
			/// </summary>
			protected Proxy (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for Java's getInterfaceDescriptor, cached like the other delegates.
			/// </summary>
			static global::System.Delegate? cb_getInterfaceDescriptor;
			static global::System.Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			static global::System.IntPtr n_GetInterfaceDescriptor (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Converts the managed descriptor into a new Java string reference returned to the
				// caller.
				return global::Android.Runtime.JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			public virtual unsafe string? InterfaceDescriptor {
				[global::Android.Runtime.Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					// Reads the descriptor through Java's getInterfaceDescriptor; GetString
					// converts the returned local reference to a .NET string and, with
					// TransferLocalRef, takes ownership of that reference.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getInterfaceDescriptor.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// asBinder handling mirrors the outer Stub's, but resolves the Proxy wrapper instead.
			/// </summary>
			static global::System.Delegate? cb_asBinder;
			static global::System.Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			static global::System.IntPtr n_AsBinder (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Each listener method in Proxy is virtual, not abstract: Java callbacks reach it
			/// through an n_ method, and its body calls the same Java method on the proxy object,
			/// so by default a call goes straight back to Java.
			/// </summary>
			static global::System.Delegate? cb_onCanceled;
			static global::System.Delegate GetOnCanceledHandler ()
			{
				if (cb_onCanceled == null)
					cb_onCanceled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_V) n_OnCanceled);
				return cb_onCanceled;
			}

			static void n_OnCanceled (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnCanceled ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("onCanceled", "()V", "GetOnCanceledHandler")]
			public virtual unsafe void OnCanceled ()
			{
				// No arguments, so a null argument pointer is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCanceled.()V", this, null);
			}

#pragma warning disable 0169
			static global::System.Delegate? cb_onError_I;
			static global::System.Delegate GetOnError_IHandler ()
			{
				if (cb_onError_I == null)
					cb_onError_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPI_V) n_OnError_I);
				return cb_onError_I;
			}

			static void n_OnError_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnError (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler")]
			public virtual unsafe void OnError (int p0)
			{
				// Packs the int into a one-slot argument array for the JNI call.
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(I)V", this, __args);
			}

#pragma warning disable 0169
			static global::System.Delegate? cb_onGetTrackFail;
			static global::System.Delegate GetOnGetTrackFailHandler ()
			{
				if (cb_onGetTrackFail == null)
					cb_onGetTrackFail = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_V) n_OnGetTrackFail);
				return cb_onGetTrackFail;
			}

			static void n_OnGetTrackFail (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnGetTrackFail ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("onGetTrackFail", "()V", "GetOnGetTrackFailHandler")]
			public virtual unsafe void OnGetTrackFail ()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onGetTrackFail.()V", this, null);
			}

#pragma warning disable 0169
			static global::System.Delegate? cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_;
			static global::System.Delegate GetOnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler ()
			{
				if (cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_ == null)
					cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPL_V) n_OnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_);
				return cb_onSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_;
			}

			static void n_OnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData? p0 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// As in the Stub, a null Java TrackData reaches OnSuccess as null, which Proxy's
				// nullable parameter accepts.
				__this.OnSuccess (p0!);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("onSuccess", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", "GetOnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler")]
			public virtual unsafe void OnSuccess (global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData? p0)
			{
				try {
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
					// A null TrackData is sent as a zero handle; otherwise its handle is passed
					// and kept valid by the KeepAlive in the finally block.
					__args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccess.(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			static global::System.Delegate? cb_onTimeout;
			static global::System.Delegate GetOnTimeoutHandler ()
			{
				if (cb_onTimeout == null)
					cb_onTimeout = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_V) n_OnTimeout);
				return cb_onTimeout;
			}

			static void n_OnTimeout (global::System.IntPtr jnienv, global::System.IntPtr native__this)
			{
				global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// onTimeout wiring matches onCanceled: no arguments in either direction.
				__this.OnTimeout ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("onTimeout", "()V", "GetOnTimeoutHandler")]
			public virtual unsafe void OnTimeout ()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onTimeout.()V", this, null);
			}

			/// <summary>
			/// Member table for the Proxy class, kept separate from the Stub's so that Proxy calls
			/// resolve against the Proxy's own methods.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub$Proxy", typeof (global::Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub.Proxy));
		}
	}
}
