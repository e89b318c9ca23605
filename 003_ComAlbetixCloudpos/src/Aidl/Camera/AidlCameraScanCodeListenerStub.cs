/*
 * Lets managed code implement the scan listener as an Android Binder that Java can call into. A
 * subclass overrides OnCancel, OnError, OnResult and OnTimeout. The Register attributes send each
 * incoming Java call through a handler in IAidlCameraScanCodeListenerInvoker, which then calls the
 * override. The static _members describes the Java Stub class and is shared by the constructor,
 * AsBinder, AsInterface and the threshold properties. The parameterless constructor creates the
 * Java peer, and AsInterface wraps a received IBinder as a listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Camera
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlCameraScanCodeListenerStub : global::Android.OS.Binder, IAidlCameraScanCodeListener
	{
		/// <summary>
		/// One descriptor per type, not per instance: it pairs the JNI class name with this managed
		/// type, and every Java lookup and invocation in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener$Stub", typeof (AidlCameraScanCodeListenerStub));

		/// <summary>
		/// The third string names the handler getter and its type; the runtime uses it to bind
		/// Java's onCancel to the managed override.
		/// </summary>
		[global::Android.Runtime.Register ("onCancel", "()V", "GetOnCancelHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		public abstract void OnCancel ();

		[global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		public abstract void OnError (int p0);

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		public abstract void OnResult (string p0);

		[global::Android.Runtime.Register ("onTimeout", "()V", "GetOnTimeoutHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		public abstract void OnTimeout ();

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java Stub class handle and its managed type to the runtime as this
			// peer's bound class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, whose handle and ownership are supplied by the caller.
		/// </summary>
		protected AidlCameraScanCodeListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlCameraScanCodeListenerStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, so a second Java object must
			// not be created.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java object with the no-argument constructor of the class for the
			// runtime type. SetHandle takes over the local reference so that FinishCreateInstance
			// runs the constructor on the bound peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Calls asBinder virtually on the Java object and hands the returned local reference
			// to the wrapper, which then owns it.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener;", "")]
		public static unsafe IAidlCameraScanCodeListener AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener;", __args);
				return global::Java.Lang.Object.GetObject<IAidlCameraScanCodeListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0, and so its handle, alive until the static Java call has returned, even
				// on an exception.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
