/*
 * Wraps a Java object that implements AidlTriggerStatus so managed code can call it through
 * IAidlTriggerStatus, and also carries the connector methods the runtime uses in the other
 * direction. Outgoing calls look up a JNI method id on the object's own class once, cache it in an
 * instance field, then invoke it on Handle. Incoming calls arrive at the static n_ methods, which
 * find the managed object for the Java handle and call its interface member. The Get...Handler
 * methods hand out one cached delegate per method. The constructor validates the handle and pins
 * the object's class with a global reference that Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Trigger
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus", DoNotGenerateAcw=true)]
	internal class IAidlTriggerStatusInvoker : global::Java.Lang.Object, IAidlTriggerStatus {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus", typeof (IAidlTriggerStatusInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The interface's class, used only to check instances in Validate; the instance's actual
		/// class is held separately in class_ref.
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
		/// Global reference to the wrapped object's runtime class, so that method ids come from the
		/// implementing class; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Goes through the runtime's peer lookup rather than constructing an invoker directly.
		/// </summary>
		public static IAidlTriggerStatus GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlTriggerStatus> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a wrong object is rejected
			// before any peer exists. For example, a handle to a plain Binder throws
			// InvalidCastException naming the Binder's class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.trigger.AidlTriggerStatus"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Released before base disposal. Zeroing the field afterwards makes a second Dispose
			// skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlTriggerStatusInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current native frame, so
			// it is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_cleanTriggerStatus;
#pragma warning disable 0169
		static Delegate GetCleanTriggerStatusHandler ()
		{
			// The delegate is made on first request and kept in a static, which also keeps it from
			// being collected while native code may call it.
			if (cb_cleanTriggerStatus == null)
				cb_cleanTriggerStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CleanTriggerStatus);
			return cb_cleanTriggerStatus;
		}

		static bool n_CleanTriggerStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the incoming this reference belongs to the JNI caller, so the lookup
			// must neither take nor delete it.
			global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CleanTriggerStatus ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_cleanTriggerStatus;
		public unsafe bool CleanTriggerStatus ()
		{
			// Resolved on first use and cached per instance. The id stays valid because class_ref
			// keeps the class from being unloaded.
			if (id_cleanTriggerStatus == IntPtr.Zero)
				id_cleanTriggerStatus = JNIEnv.GetMethodID (class_ref, "cleanTriggerStatus", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_cleanTriggerStatus);
			return __ret;
		}

		static Delegate cb_getTriggerStatus;
#pragma warning disable 0169
		static Delegate GetGetTriggerStatusHandler ()
		{
			if (cb_getTriggerStatus == null)
				cb_getTriggerStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTriggerStatus);
			return cb_getTriggerStatus;
		}

		static IntPtr n_GetTriggerStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetTriggerStatus ();
			// The managed byte[] is copied into a new Java byte array, whose local reference is
			// the JNI return value.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getTriggerStatus;
		public unsafe byte[] GetTriggerStatus ()
		{
			if (id_getTriggerStatus == IntPtr.Zero)
				id_getTriggerStatus = JNIEnv.GetMethodID (class_ref, "getTriggerStatus", "()[B");
			// TransferLocalRef makes GetArray own the call's local reference and release it after
			// copying the contents into a managed byte[].
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTriggerStatus), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_getTamperEnableState;
#pragma warning disable 0169
		static Delegate GetGetTamperEnableStateHandler ()
		{
			if (cb_getTamperEnableState == null)
				cb_getTamperEnableState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTamperEnableState);
			return cb_getTamperEnableState;
		}

		static int n_GetTamperEnableState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.TamperEnableState;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTamperEnableState;
		public unsafe int TamperEnableState {
			get {
				if (id_getTamperEnableState == IntPtr.Zero)
					id_getTamperEnableState = JNIEnv.GetMethodID (class_ref, "getTamperEnableState", "()I");
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTamperEnableState);
				return __ret;
			}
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
			global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Returned as a local reference; a null binder becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef lets GetObject own and release the local reference the call
			// returned.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
