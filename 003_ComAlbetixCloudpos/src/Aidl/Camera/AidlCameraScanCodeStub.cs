/*
 * Gives a managed scanner service a Binder base. Subclasses implement ScanCode, which receives a
 * Bundle and a listener, and StopScan. The Register attributes send Java calls on these methods
 * through handlers in IAidlCameraScanCodeInvoker to the overrides. The shared static _members
 * locates the Java Stub class for construction, AsBinder and AsInterface. AsInterface turns a raw
 * IBinder from the other side into a callable IAidlCameraScanCode.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Camera
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCode$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlCameraScanCodeStub : global::Android.OS.Binder, IAidlCameraScanCode
	{
		/// <summary>
		/// Static descriptor of the Java Stub class, shared by all instances and used for every
		/// member lookup below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCode$Stub", typeof (AidlCameraScanCodeStub));

		/// <summary>
		/// In the JNI signature, the Bundle comes first and the listener second, and the result is
		/// void. The handler name must match a static method in the invoker.
		/// </summary>
		[global::Android.Runtime.Register ("scanCode", "(Landroid/os/Bundle;Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener;)V", "GetScanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_Handler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeInvoker, MelroVio")]
		public abstract void ScanCode (global::Android.OS.Bundle p0, global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener p1);

		[global::Android.Runtime.Register ("stopScan", "()V", "GetStopScanHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeInvoker, MelroVio")]
		public abstract void StopScan ();

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the runtime the Stub's Java class handle as the bound class of this peer.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java handle with the ownership the caller specifies.
		/// </summary>
		protected AidlCameraScanCodeStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlCameraScanCodeStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when the Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java instance, takes its local reference as this object's handle, and
			// then completes construction. Changing this order would leave the constructor without
			// a bound peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The local reference that asBinder returns is transferred to the managed wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCode;", "")]
		public static unsafe IAidlCameraScanCode AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null IBinder becomes a null JNI argument instead of failing on the cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCode;", __args);
				return global::Java.Lang.Object.GetObject<IAidlCameraScanCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Stops p0 from being collected while Java is still using its handle.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
