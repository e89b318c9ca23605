/*
 * Lets managed callers use a Java object that implements the pedestal interface, reading IsCoupled
 * and SerialManager and calling AsBinder through JNI. It also supplies the static handlers that
 * let Java call into a managed IAidlPedestal, which are the ones named by AidlPedestalStub's
 * Register attributes. The constructor checks the handle's type and keeps a global reference to
 * the object's runtime class. Each member looks up its JNI method ID against that class once and
 * caches it, and Dispose frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pedestal
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pedestal/AidlPedestal", DoNotGenerateAcw=true)]
	internal class IAidlPedestalInvoker : global::Java.Lang.Object, IAidlPedestal {
		/// <summary>
		/// Member table for the Java pedestal type. It gives Validate the interface class and gives
		/// ThresholdType its managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pedestal/AidlPedestal", typeof (IAidlPedestalInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class of the Java interface itself, used only for the type check in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Per-instance class, so base lookups bind against the concrete class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global class reference owned by this wrapper. The constructor sets it, Dispose releases
		/// and zeroes it, and every method-ID lookup below reads it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing or a new managed wrapper for handle, with ownership of the
		/// reference set by transfer.
		/// </summary>
		public static IAidlPedestal GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlPedestal> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. A handle that is not an instance of the pedestal
		/// interface raises InvalidCastException naming its real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.pedestal.AidlPedestal"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check, together with the reset that follows it, keeps repeated Dispose
			// calls from deleting the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlPedestalInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so it outlives this native frame, then the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for incoming isCoupled calls; it is null until first requested.
		/// </summary>
		static Delegate cb_isCoupled;
#pragma warning disable 0169
		static Delegate GetIsCoupledHandler ()
		{
			if (cb_isCoupled == null)
				cb_isCoupled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCoupled);
			return cb_isCoupled;
		}

		/// <summary>
		/// Resolves the managed peer without taking over the frame's reference, reads its IsCoupled
		/// property, and returns the value to Java as a JNI boolean.
		/// </summary>
		static bool n_IsCoupled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestal __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsCoupled;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache; zero until the first read of IsCoupled.
		/// </summary>
		IntPtr id_isCoupled;
		public unsafe bool IsCoupled {
			get {
				if (id_isCoupled == IntPtr.Zero)
					id_isCoupled = JNIEnv.GetMethodID (class_ref, "isCoupled", "()Z");
				// Calls isCoupled on the wrapped Java object each time the property is read; the
				// result is not cached.
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isCoupled);
				return __ret;
			}
		}

		static Delegate cb_getSerialManager;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetSerialManagerHandler ()
		{
			if (cb_getSerialManager == null)
				cb_getSerialManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialManager);
			return cb_getSerialManager;
		}

		/// <summary>
		/// The managed binder is returned to Java as a new local reference; a null binder becomes a
		/// zero handle.
		/// </summary>
		static IntPtr n_GetSerialManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestal __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.SerialManager;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSerialManager;
		public unsafe global::Android.OS.IBinder SerialManager {
			get {
				if (id_getSerialManager == IntPtr.Zero)
					id_getSerialManager = JNIEnv.GetMethodID (class_ref, "getSerialManager", "()Landroid/os/IBinder;");
				// The local reference from CallObjectMethod is handed to the wrapper with
				// TransferLocalRef, so it is released rather than leaked on each read.
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSerialManager), JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Calls AsBinder on the managed peer and returns the binder to Java as a local reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestal __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// Same pattern as SerialManager: look up the ID once, call, then wrap and release the
			// local result.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
