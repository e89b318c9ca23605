/*
 * Lets managed code call a Java object that implements the uninstall observer interface, and
 * routes Java calls into managed implementations. The constructor checks that the handle belongs
 * to the Java interface, then holds a global reference to the object's concrete class. Outgoing
 * calls look up each method ID against that class once and cache it per instance. Incoming calls
 * go through the static n_ methods, whose delegates are created lazily by the Get…Handler methods
 * referenced from UninstallAppObserverStub's Register attributes. Dispose drops the class
 * reference and then lets the base release the object.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.System
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/system/UninstallAppObserver", DoNotGenerateAcw=true)]
	internal class IUninstallAppObserverInvoker : global::Java.Lang.Object, IUninstallAppObserver {
		/// <summary>
		/// JNI metadata for the Java interface type, read by java_class_ref, JniPeerMembers and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/system/UninstallAppObserver", typeof (IUninstallAppObserverInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java interface class used by Validate for the type check; not the same handle as
		/// class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base class the concrete class taken in the constructor, matching the class
			// the cached method IDs come from.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this wrapper, made in the constructor and freed in Dispose;
		/// the method IDs below are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Finds or creates the managed peer for the handle; transfer says whether the JNI
		/// reference passes to that peer.
		/// </summary>
		public static IUninstallAppObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUninstallAppObserver> (handle, transfer);
		}

		/// <summary>
		/// Evaluated in the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException with both class names before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.system.UninstallAppObserver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and then zeroed, so calling Dispose again does not delete the global
			// reference a second time.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUninstallAppObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference lasts only for the current JNI frame. It is copied to a
			// global reference that outlives it, and then released immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// A static delegate built once and reused for every instance, keeping it reachable while
		/// the native side holds it.
		/// </summary>
		static Delegate cb_onUninstallError_I;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by the Register attribute on UninstallAppObserverStub.OnUninstallError as the
		/// source of the callback for Java's onUninstallError(int).
		/// </summary>
		static Delegate GetOnUninstallError_IHandler ()
		{
			if (cb_onUninstallError_I == null)
				cb_onUninstallError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUninstallError_I);
			return cb_onUninstallError_I;
		}

		/// <summary>
		/// Reached when Java calls onUninstallError on a managed implementation. The peer is found
		/// without taking over the caller's reference, and the int code is forwarded as is.
		/// </summary>
		static void n_OnUninstallError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUninstallError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUninstallError_I;
		/// <summary>
		/// With signature "(I)V", the call takes one int and returns nothing, so one
		/// stack-allocated JValue carries the argument.
		/// </summary>
		public unsafe void OnUninstallError (int p0)
		{
			if (id_onUninstallError_I == IntPtr.Zero)
				id_onUninstallError_I = JNIEnv.GetMethodID (class_ref, "onUninstallError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUninstallError_I, __args);
		}

		static Delegate cb_onUninstallFinished;
#pragma warning disable 0169
		static Delegate GetOnUninstallFinishedHandler ()
		{
			if (cb_onUninstallFinished == null)
				cb_onUninstallFinished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnUninstallFinished);
			return cb_onUninstallFinished;
		}

		/// <summary>
		/// Mirrors n_OnUninstallError_I for the callback that has no arguments.
		/// </summary>
		static void n_OnUninstallFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUninstallFinished ();
		}
#pragma warning restore 0169

		IntPtr id_onUninstallFinished;
		public unsafe void OnUninstallFinished ()
		{
			if (id_onUninstallFinished == IntPtr.Zero)
				id_onUninstallFinished = JNIEnv.GetMethodID (class_ref, "onUninstallFinished", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUninstallFinished);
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
		/// Converts the managed IBinder result into a fresh local JNI reference for Java to
		/// receive.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The local reference from CallObjectMethod is transferred to the wrapper, so the
			// wrapper is responsible for releasing it.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
