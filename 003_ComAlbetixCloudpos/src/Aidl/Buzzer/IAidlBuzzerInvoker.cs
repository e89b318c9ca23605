/*
 * Wraps a Java object that implements the buzzer AIDL interface so managed code can call beep,
 * stopBeep and asBinder on it through JNI, and routes the same calls the other way when Java
 * invokes a managed implementation. The constructor checks the handle against the interface class,
 * then keeps a global reference to the object's own class. Each forwarding method looks up its
 * method ID against that reference on first use and caches it. Dispose releases the reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Buzzer
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/buzzer/AidlBuzzer", DoNotGenerateAcw=true)]
	internal class IAidlBuzzerInvoker : global::Java.Lang.Object, IAidlBuzzer {
		/// <summary>
		/// Shared by every instance; java_class_ref reads the interface class from it and
		/// ThresholdType reads the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/buzzer/AidlBuzzer", typeof (IAidlBuzzerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Handle of the AIDL interface class itself, used only by Validate; method IDs are looked
		/// up on class_ref instead.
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
		/// Global reference to the wrapped object's runtime class, nonzero from construction until
		/// Dispose; every GetMethodID call here searches it.
		/// </summary>
		IntPtr class_ref;

		public static IAidlBuzzer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlBuzzer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong Java type throws
			// InvalidCastException, naming its actual class, before any peer is made.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.buzzer.AidlBuzzer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion makes a second Dispose skip DeleteGlobalRef instead of
			// deleting the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlBuzzerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid beyond this
			// JNI frame, then freed at once so it does not hold a slot in the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_beep_II;
#pragma warning disable 0169
		static Delegate GetBeep_IIHandler ()
		{
			if (cb_beep_II == null)
				cb_beep_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_Beep_II);
			return cb_beep_II;
		}

		/// <summary>
		/// Entry point when Java calls beep on a managed implementation; it finds the managed peer
		/// for native__this without taking ownership of the handle and returns that peer's Beep
		/// result.
		/// </summary>
		static bool n_Beep_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzer __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Beep (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Beep call on this instance, then holds the ID so later calls skip
		/// the lookup.
		/// </summary>
		IntPtr id_beep_II;
		public unsafe bool Beep (int p0, int p1)
		{
			if (id_beep_II == IntPtr.Zero)
				id_beep_II = JNIEnv.GetMethodID (class_ref, "beep", "(II)Z");
			// Arguments go in the order of the (II)Z signature: p0 first, p1 second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_beep_II, __args);
			return __ret;
		}

		static Delegate cb_stopBeep;
#pragma warning disable 0169
		static Delegate GetStopBeepHandler ()
		{
			if (cb_stopBeep == null)
				cb_stopBeep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_StopBeep);
			return cb_stopBeep;
		}

		static bool n_StopBeep (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzer __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.StopBeep ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_stopBeep;
		public unsafe bool StopBeep ()
		{
			if (id_stopBeep == IntPtr.Zero)
				id_stopBeep = JNIEnv.GetMethodID (class_ref, "stopBeep", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_stopBeep);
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
			global::Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzer __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed binder is turned into a local JNI handle, which the Java caller receives
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef hands the local reference returned by asBinder to the wrapper,
			// which releases it, so no reference is left behind per call.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
