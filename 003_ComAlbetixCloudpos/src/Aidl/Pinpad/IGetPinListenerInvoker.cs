/*
 * Wraps a Java object that implements the pinpad GetPinListener interface so managed code can call
 * it, and routes calls from Java back into managed implementations of IGetPinListener. Calls from
 * C# go through the instance methods. Each one looks up a JNI method ID on the wrapped object's
 * class and caches it, packs the arguments into JValue slots, and invokes the method through
 * JNIEnv. Calls from Java arrive at the static n_ methods, whose delegates are built lazily by the
 * Get...Handler methods; each finds the managed peer and forwards the call. The constructor must
 * succeed first, because it validates the handle and holds the class reference that every
 * method-ID lookup needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pinpad
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pinpad/GetPinListener", DoNotGenerateAcw=true)]
	internal class IGetPinListenerInvoker : global::Java.Lang.Object, IGetPinListener {
		/// <summary>
		/// Peer member table keyed by the Java interface name and shared by all instances;
		/// JniPeerMembers, java_class_ref and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pinpad/GetPinListener", typeof (IGetPinListenerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the interface's class, used only for the instance-of test in Validate, whereas
		/// class_ref holds the wrapped object's runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance runtime class rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: it is created in the constructor and released
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The transfer flag tells the runtime whether ownership of the JNI reference in handle
		/// passes to the returned peer.
		/// </summary>
		public static IGetPinListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGetPinListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the base-constructor argument, so an object that does not implement
			// the interface throws InvalidCastException before any wrapper state is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.pinpad.GetPinListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset make a repeated Dispose skip DeleteGlobalRef instead of
			// freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGetPinListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current native
			// frame, so it is promoted to a global one and the local is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each cb_ field keeps its delegate alive and ensures it is built only once, on the first
		/// request.
		/// </summary>
		static Delegate cb_onCancelKeyPress;
#pragma warning disable 0169
		static Delegate GetOnCancelKeyPressHandler ()
		{
			if (cb_onCancelKeyPress == null)
				cb_onCancelKeyPress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCancelKeyPress);
			return cb_onCancelKeyPress;
		}

		static void n_OnCancelKeyPress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller.
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelKeyPress ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Each id_ field caches a method ID per instance, filled on first use from class_ref and a
		/// JNI signature; "()V" means no arguments and a void return.
		/// </summary>
		IntPtr id_onCancelKeyPress;
		public unsafe void OnCancelKeyPress ()
		{
			if (id_onCancelKeyPress == IntPtr.Zero)
				id_onCancelKeyPress = JNIEnv.GetMethodID (class_ref, "onCancelKeyPress", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCancelKeyPress);
		}

		static Delegate cb_onConfirmInput_arrayB;
#pragma warning disable 0169
		static Delegate GetOnConfirmInput_arrayBHandler ()
		{
			if (cb_onConfirmInput_arrayB == null)
				cb_onConfirmInput_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConfirmInput_arrayB);
			return cb_onConfirmInput_arrayB;
		}

		static void n_OnConfirmInput_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array; DoNotTransfer leaves
			// the native reference owned by the caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnConfirmInput (p0);
			// Copying back lets Java see changes the handler made; for example, if the handler
			// zeroes the bytes, the Java array is zeroed too.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_onConfirmInput_arrayB;
		public unsafe void OnConfirmInput (byte[] p0)
		{
			if (id_onConfirmInput_arrayB == IntPtr.Zero)
				id_onConfirmInput_arrayB = JNIEnv.GetMethodID (class_ref, "onConfirmInput", "([B)V");
			// NewArray hands Java a copy of p0, so the copy-back below is what carries any changes
			// Java made into the caller's array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConfirmInput_arrayB, __args);
			// The copy-back and the local-reference release happen only when p0 was non-null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onError_I;
#pragma warning disable 0169
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so only the peer needs resolving.
		/// </summary>
		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onError_I;
		public unsafe void OnError (int p0)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_I, __args);
		}

		static Delegate cb_onInputKey_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnInputKey_ILjava_lang_String_Handler ()
		{
			if (cb_onInputKey_ILjava_lang_String_ == null)
				cb_onInputKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnInputKey_ILjava_lang_String_);
			return cb_onInputKey_ILjava_lang_String_;
		}

		static void n_OnInputKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString converts the Java string into a managed string, leaving the native
			// reference to the caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnInputKey (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onInputKey_ILjava_lang_String_;
		public unsafe void OnInputKey (int p0, string p1)
		{
			if (id_onInputKey_ILjava_lang_String_ == IntPtr.Zero)
				id_onInputKey_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onInputKey", "(ILjava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInputKey_ILjava_lang_String_, __args);
			// NewString made a local reference, which is deleted right after the call so repeated
			// calls do not pile up local references in the current frame.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onStopGetPin;
#pragma warning disable 0169
		static Delegate GetOnStopGetPinHandler ()
		{
			if (cb_onStopGetPin == null)
				cb_onStopGetPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStopGetPin);
			return cb_onStopGetPin;
		}

		/// <summary>
		/// Forwards a stop request from Java to the managed implementation.
		/// </summary>
		static void n_OnStopGetPin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStopGetPin ();
		}
#pragma warning restore 0169

		IntPtr id_onStopGetPin;
		public unsafe void OnStopGetPin ()
		{
			if (id_onStopGetPin == IntPtr.Zero)
				id_onStopGetPin = JNIEnv.GetMethodID (class_ref, "onStopGetPin", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStopGetPin);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Java receives the managed binder as a local JNI handle in the return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// CallObjectMethod returns a local reference; TransferLocalRef hands it to the
			// wrapper, so it is not deleted here.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
