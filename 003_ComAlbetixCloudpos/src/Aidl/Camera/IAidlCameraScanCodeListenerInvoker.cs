/*
 * Presents a Java scan-listener object as a managed IAidlCameraScanCodeListener and carries the
 * static entry points through which Java invokes a managed listener. Construction validates the
 * handle and then keeps a global reference to the object's concrete class in class_ref. The
 * outgoing calls OnCancel, OnError, OnResult, OnTimeout and AsBinder each resolve their JNI method
 * ID from class_ref on first use and cache it on the instance. Incoming calls go from a
 * Get…Handler delegate, built once and cached in a static field, to the matching n_ method, which
 * wraps the raw handles and calls the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Camera
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener", DoNotGenerateAcw=true)]
	internal class IAidlCameraScanCodeListenerInvoker : global::Java.Lang.Object, IAidlCameraScanCodeListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener", typeof (IAidlCameraScanCodeListenerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The listener interface's class handle, needed only for the type check in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Uses the concrete class of the wrapped object as the bound class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global class reference owned by this wrapper; it is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IAidlCameraScanCodeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Converts a raw handle to the listener interface, transferring ownership as the
			// caller specifies.
			return global::Java.Lang.Object.GetObject<IAidlCameraScanCodeListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects, with InvalidCastException, any Java object that does not implement the
			// listener interface. The message includes the actual Java class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.camera.AidlCameraScanCodeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference only if one is held. Zeroing it keeps a second Dispose
			// from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlCameraScanCodeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Converts the local class reference to a global one so it stays valid across calls,
			// and then drops the local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCancel;
#pragma warning disable 0169
		static Delegate GetOnCancelHandler ()
		{
			// Creates the onCancel delegate on the first request only.
			if (cb_onCancel == null)
				cb_onCancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCancel);
			return cb_onCancel;
		}

		static void n_OnCancel (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver handle belongs to the Java caller, so it is wrapped with DoNotTransfer
			// before OnCancel is called.
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCancel ();
		}
#pragma warning restore 0169

		IntPtr id_onCancel;
		public unsafe void OnCancel ()
		{
			// The method ID is looked up once per instance and reused on later calls.
			if (id_onCancel == IntPtr.Zero)
				id_onCancel = JNIEnv.GetMethodID (class_ref, "onCancel", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCancel);
		}

		static Delegate cb_onError_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for onError with one int argument.
		/// </summary>
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int error code passes straight through without conversion.
			__this.OnError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onError_I;
		public unsafe void OnError (int p0)
		{
			// Looks up the ID for onError once, then passes the code as a single JValue. A code of
			// 3, for example, arrives in Java as 3.
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_I, __args);
		}

		static Delegate cb_onResult_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnResult_Ljava_lang_String_Handler ()
		{
			// Builds the onResult delegate on first use and returns the cached one afterwards.
			if (cb_onResult_Ljava_lang_String_ == null)
				cb_onResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResult_Ljava_lang_String_);
			return cb_onResult_Ljava_lang_String_;
		}

		static void n_OnResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Ljava_lang_String_;
		public unsafe void OnResult (string p0)
		{
			if (id_onResult_Ljava_lang_String_ == IntPtr.Zero)
				id_onResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/String;)V");
			// A new local Java string is created from p0 and deleted right after the call. This
			// stops local references from building up when results are delivered repeatedly on the
			// same thread.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onResult_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onTimeout;
#pragma warning disable 0169
		static Delegate GetOnTimeoutHandler ()
		{
			// Creates the onTimeout delegate once and caches it.
			if (cb_onTimeout == null)
				cb_onTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTimeout);
			return cb_onTimeout;
		}

		static void n_OnTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java receiver without ownership and forwards the timeout to the managed
			// listener.
			__this.OnTimeout ();
		}
#pragma warning restore 0169

		IntPtr id_onTimeout;
		public unsafe void OnTimeout ()
		{
			// Resolves and caches the ID of the no-argument onTimeout, then calls it.
			if (id_onTimeout == IntPtr.Zero)
				id_onTimeout = JNIEnv.GetMethodID (class_ref, "onTimeout", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTimeout);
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
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// The returned binder is handed back to Java as a fresh local handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The local reference returned by asBinder is handed to the managed wrapper with
			// TransferLocalRef.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
