/*
 * Wraps a Java object that implements the install observer interface so managed code can call it,
 * and also carries the entry points Java uses to call managed implementations. The constructor
 * first checks that the handle is an instance of the Java interface, then keeps a global reference
 * to the object's own runtime class. Each outgoing call resolves its JNI method ID against that
 * class on first use and caches it in an instance field. Incoming calls arrive through the static
 * n_ methods, whose delegates are built lazily by the Get…Handler methods named in the stub's
 * Register attributes. Dispose frees the class reference before the base releases the object
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.System
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/system/InstallAppObserver", DoNotGenerateAcw=true)]
	internal class IInstallAppObserverInvoker : global::Java.Lang.Object, IInstallAppObserver {
		/// <summary>
		/// JNI metadata for the Java interface type, shared by java_class_ref, JniPeerMembers and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/system/InstallAppObserver", typeof (IInstallAppObserverInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the Java interface class itself; Validate uses it for the instance check,
		/// unlike class_ref, which is the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class captured in the constructor, so base-class JNI lookups
			// use the same class as the cached method IDs below.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance, created in the constructor and released in
		/// Dispose; every method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle, reusing an existing one or making a new one;
		/// transfer decides whether this call takes over the JNI reference.
		/// </summary>
		public static IInstallAppObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInstallAppObserver> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored. A Java object of the
		/// wrong type therefore throws InvalidCastException naming both classes, and no wrapper is
		/// built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.system.InstallAppObserver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus the zeroing below stop a repeated Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInstallAppObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global one for later calls, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// One delegate shared by all instances and built on first request, so the same delegate
		/// stays alive for the native registration.
		/// </summary>
		static Delegate cb_onInstallError_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on InstallAppObserverStub.OnInstallError; the runtime
		/// calls it to get the callback for Java's onInstallError(int).
		/// </summary>
		static Delegate GetOnInstallError_IHandler ()
		{
			if (cb_onInstallError_I == null)
				cb_onInstallError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnInstallError_I);
			return cb_onInstallError_I;
		}

		/// <summary>
		/// Java calls this when it invokes onInstallError on a managed implementation.
		/// DoNotTransfer leaves the caller's reference alone while the peer is looked up, and the
		/// int code is passed on unchanged.
		/// </summary>
		static void n_OnInstallError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInstallError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onInstallError_I;
		/// <summary>
		/// Signature "(I)V" means one int argument and no return value, so a single JValue slot on
		/// the stack carries the argument.
		/// </summary>
		public unsafe void OnInstallError (int p0)
		{
			if (id_onInstallError_I == IntPtr.Zero)
				id_onInstallError_I = JNIEnv.GetMethodID (class_ref, "onInstallError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInstallError_I, __args);
		}

		static Delegate cb_onInstallFinished;
#pragma warning disable 0169
		static Delegate GetOnInstallFinishedHandler ()
		{
			if (cb_onInstallFinished == null)
				cb_onInstallFinished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInstallFinished);
			return cb_onInstallFinished;
		}

		/// <summary>
		/// Same path as n_OnInstallError_I, but with no argument to forward.
		/// </summary>
		static void n_OnInstallFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInstallFinished ();
		}
#pragma warning restore 0169

		IntPtr id_onInstallFinished;
		public unsafe void OnInstallFinished ()
		{
			if (id_onInstallFinished == IntPtr.Zero)
				id_onInstallFinished = JNIEnv.GetMethodID (class_ref, "onInstallFinished", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInstallFinished);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// The IBinder returned by the managed implementation is turned into a new local JNI
		/// reference, which Java receives as the return value.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef hands the local reference returned by CallObjectMethod to the
			// wrapper, which then owns its release.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
