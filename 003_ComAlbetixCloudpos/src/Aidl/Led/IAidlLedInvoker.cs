/*
 * Wraps a Java object that implements the LED AIDL interface so managed code can call it as
 * IAidlLed. It also holds the Java-to-managed entry points that AidlLedStub's Register attributes
 * name. Outgoing calls (SetLed, AsBinder) look up their Java method ID once against class_ref, the
 * wrapped object's concrete class, and then call it through JNI. Incoming calls arrive at the
 * static n_ methods through delegates that the Get...Handler methods build once and cache. Each n_
 * method finds the managed object for the Java handle and forwards to its interface method.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Led
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/led/AidlLed", DoNotGenerateAcw=true)]
	internal class IAidlLedInvoker : global::Java.Lang.Object, IAidlLed {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/led/AidlLed", typeof (IAidlLedInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The interface's own class, used only by Validate. class_ref below is instead the
		/// concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class. It is set in the constructor,
		/// released in Dispose, and used for every method ID lookup.
		/// </summary>
		IntPtr class_ref;

		public static IAidlLed GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlLed> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle to an object that does not implement the
		/// interface is rejected with InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.led.AidlLed"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it means a second Dispose sees zero and does not
			// delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlLedInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that ends with the current JNI frame. It is
			// promoted to a global one for the wrapper's lifetime, and the local one is freed at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setLed_IZ;
#pragma warning disable 0169
		static Delegate GetSetLed_IZHandler ()
		{
			// The delegate is built on the first request and kept in a static field, so every
			// later request gets the same one.
			if (cb_setLed_IZ == null)
				cb_setLed_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_Z) n_SetLed_IZ);
			return cb_setLed_IZ;
		}

		static bool n_SetLed_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller, so the
			// wrapper must not delete it.
			global::Com.Albetix.Cloudpos.Aidl.Led.IAidlLed __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Led.IAidlLed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetLed (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setLed_IZ;
		public unsafe bool SetLed (int p0, bool p1)
		{
			// The method ID is looked up on the first call and cached per instance. Zero means it
			// has not been looked up yet.
			if (id_setLed_IZ == IntPtr.Zero)
				id_setLed_IZ = JNIEnv.GetMethodID (class_ref, "setLed", "(IZ)Z");
			// Slot 0 holds the int and slot 1 the bool, the same order as the (IZ)Z signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setLed_IZ, __args);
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
			global::Com.Albetix.Cloudpos.Aidl.Led.IAidlLed __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Led.IAidlLed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Java receives a new local reference to the binder that the managed implementation
			// returned.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef lets the returned wrapper take over the local reference that
			// CallObjectMethod produced.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
