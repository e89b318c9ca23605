/*
 * Abstract managed base for implementing the pedestal binder interface in .NET. Subclasses supply
 * IsCoupled and SerialManager, and the Register attributes on those members name handler getters
 * in IAidlPedestalInvoker that route Java calls to the overrides. Constructing an instance creates
 * the Java Stub object behind it, and the static AsInterface wraps a binder received from
 * elsewhere as an IAidlPedestal.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pedestal
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pedestal/AidlPedestal$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlPedestalStub : global::Android.OS.Binder, IAidlPedestal
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pedestal/AidlPedestal$Stub", typeof (AidlPedestalStub));

		public abstract bool IsCoupled {
			// Maps to the Java boolean method isCoupled, with signature "()Z".
			[global::Android.Runtime.Register ("isCoupled", "()Z", "GetIsCoupledHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder SerialManager {
			// Returns a raw IBinder; the caller decides which interface to wrap it as.
			[global::Android.Runtime.Register ("getSerialManager", "()Landroid/os/IBinder;", "GetGetSerialManagerHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalInvoker, MelroVio")] get;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass is the Stub class, shared by every instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, without creating a new one.
		/// </summary>
		protected AidlPedestalStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlPedestalStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when the runtime is attaching this peer to a Java object that is
			// already live.
			if (Handle != IntPtr.Zero)
				return;
			// Creation is split into start and finish so SetHandle can bind this peer before the
			// Java "()V" constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Looked up virtually on the instance, so a Java override is used if present.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pedestal/AidlPedestal;", "")]
		public static unsafe IAidlPedestal AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pedestal/AidlPedestal;", __args);
				// The result of the static call is a local reference, and TransferLocalRef makes
				// the wrapper responsible for releasing it.
				return global::Java.Lang.Object.GetObject<IAidlPedestal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the JNI call returns.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
