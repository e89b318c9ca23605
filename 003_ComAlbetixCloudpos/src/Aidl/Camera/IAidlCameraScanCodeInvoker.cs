/*
 * Presents a Java object that implements the scanner interface as a managed IAidlCameraScanCode.
 * It also holds the static n_ callbacks through which Java reaches a managed implementation. The
 * constructor checks the object's type with Validate and then stores a global reference to its
 * concrete class in class_ref. ScanCode, StopScan and AsBinder look up their JNI method ID from
 * class_ref on first use and cache it per instance. Each Get…Handler builds its delegate once and
 * keeps it in a static field. Dispose releases class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Camera
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCode", DoNotGenerateAcw=true)]
	internal class IAidlCameraScanCodeInvoker : global::Java.Lang.Object, IAidlCameraScanCode {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCode", typeof (IAidlCameraScanCodeInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The interface's own class, used only by Validate. class_ref is instead the concrete
		/// class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the wrapped object's concrete class, not the interface, as the bound class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference owned by this instance. It is zero before construction finishes and
		/// after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a handle to its managed IAidlCameraScanCode with the given ownership transfer.
		/// </summary>
		public static IAidlCameraScanCode GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlCameraScanCode> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong type is rejected before
			// ownership is taken. The exception names the actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.camera.AidlCameraScanCode"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global reference once. Zeroing it afterwards makes a repeated Dispose
			// do nothing.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlCameraScanCodeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local, so it is promoted to a global one
			// that outlives the current JNI frame. The local reference is then freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate for scanCode on the first request, and every later
		/// request reuses that delegate.
		/// </summary>
		static Delegate GetScanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_Handler ()
		{
			if (cb_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_ == null)
				cb_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ScanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_);
			return cb_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_;
		}

		/// <summary>
		/// Java calls into managed code here. The target and both arguments are wrapped with
		/// DoNotTransfer because their references belong to the Java caller's frame.
		/// </summary>
		static void n_ScanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCode __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ScanCode (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_;
		public unsafe void ScanCode (global::Android.OS.Bundle p0, global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener p1)
		{
			// A zero field means the method ID has not been looked up yet. After the first lookup
			// the ID is reused for later calls on this instance.
			if (id_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_ == IntPtr.Zero)
				id_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_ = JNIEnv.GetMethodID (class_ref, "scanCode", "(Landroid/os/Bundle;Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener;)V");
			JValue* __args = stackalloc JValue [2];
			// Null arguments are passed to Java as null references.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_scanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_, __args);
		}

		static Delegate cb_stopScan;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for stopScan once and returns the cached copy afterwards.
		/// </summary>
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// Wraps the Java receiver without taking ownership and calls the managed StopScan.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCode __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}
#pragma warning restore 0169

		IntPtr id_stopScan;
		public unsafe void StopScan ()
		{
			// Looks up and caches the ID for the no-argument void stopScan, then calls it on the
			// wrapped object.
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopScan);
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
		/// Java expects a JNI reference as the return value, so the managed binder is converted to
		/// a new local handle.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCode __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The object that Java returns is a local reference, and TransferLocalRef hands it to
			// the wrapper.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
