/*
 * Wraps a Java object that implements the decoder manager interface, so managed code can call
 * decode, exit, init and asBinder on it. It also supplies the static handlers that route Java
 * calls back into a managed implementation. The constructor checks the handle's type, then keeps a
 * global reference to the object's runtime class in class_ref. Each outgoing method looks up its
 * method ID against that class once and caches it on the instance. The n_ methods work the other
 * way: they resolve the managed peer from the Java this pointer, call the interface method and
 * convert the result to a JNI value. Dispose releases class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Decoder
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/decoder/AidlDecoderManager", DoNotGenerateAcw=true)]
	internal class IAidlDecoderManagerInvoker : global::Java.Lang.Object, IAidlDecoderManager {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/decoder/AidlDecoderManager", typeof (IAidlDecoderManagerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the handle of the interface class itself, and only Validate uses it, for the
		/// type check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the runtime class of the wrapped object rather than the interface class; it
			// is the same class that the method IDs below are resolved against.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference owned by this instance: it is set in the constructor and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IAidlDecoderManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlDecoderManager> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.decoder.AidlDecoderManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Setting the field to zero after the release keeps a repeated Dispose from deleting
			// the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlDecoderManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_decode_arrayBII;
#pragma warning disable 0169
		/// <summary>
		/// This name appears in the Register attribute of AidlDecoderManagerStub.Decode. The
		/// delegate is created on the first request and then cached in the static field.
		/// </summary>
		static Delegate GetDecode_arrayBIIHandler ()
		{
			if (cb_decode_arrayBII == null)
				cb_decode_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_Decode_arrayBII);
			return cb_decode_arrayBII;
		}

		static IntPtr n_Decode_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a new managed array. After Decode returns, its
			// contents are copied back, so changes made by the implementation reach the Java
			// caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string __ret = __this.Decode (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// NewString gives Java a new local reference to the result string.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_decode_arrayBII;
		public unsafe string Decode (byte[] p0, int p1, int p2)
		{
			// The method ID is looked up once per instance against class_ref and reused on later
			// calls; Exit, Init and AsBinder follow the same pattern.
			if (id_decode_arrayBII == IntPtr.Zero)
				id_decode_arrayBII = JNIEnv.GetMethodID (class_ref, "decode", "([BII)Ljava/lang/String;");
			// p0 is copied into a new Java array for the call. Afterwards the Java contents are
			// copied back into p0 and the local array reference is freed, so p0 reflects any
			// writes made on the Java side.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// TransferLocalRef lets GetString free the returned string reference once it has been
			// read.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_decode_arrayBII, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_exit;
#pragma warning disable 0169
		static Delegate GetExitHandler ()
		{
			if (cb_exit == null)
				cb_exit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Exit);
			return cb_exit;
		}

		static void n_Exit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Exit ();
		}
#pragma warning restore 0169

		IntPtr id_exit;
		public unsafe void Exit ()
		{
			if (id_exit == IntPtr.Zero)
				id_exit = JNIEnv.GetMethodID (class_ref, "exit", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_exit);
		}

		static Delegate cb_init;
#pragma warning disable 0169
		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Init);
			return cb_init;
		}

		static int n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Init ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_init;
		public unsafe int Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()I");
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_init);
			return __ret;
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
			global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// ToLocalJniHandle gives Java a local reference to the binder that the implementation
			// returned.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
