/*
 * Binder base class for a managed CPU-card service. Subclasses implement ChangePassword, Close,
 * Open, OpenWithATRVerification, Read and Write, and the Register attributes send each Java call
 * through a handler in IAidlCPUCardInvoker to the override. The static _members names the Java
 * Stub class and is used to create the Java peer, to call asBinder on it and to call the static
 * asInterface. Through asInterface, a binder from another process is turned into a callable
 * IAidlCPUCard.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Cpucard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/cpucard/AidlCPUCard$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlCPUCardStub : global::Android.OS.Binder, IAidlCPUCard
	{
		/// <summary>
		/// Shared, per-type descriptor of the Java Stub class used for all member lookups and
		/// calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/cpucard/AidlCPUCard$Stub", typeof (AidlCPUCardStub));

		/// <summary>
		/// Signature ([B[B)Z: two byte arrays in and a boolean out. The handler copies any change
		/// to either array back to Java after the call.
		/// </summary>
		[global::Android.Runtime.Register ("changePassword", "([B[B)Z", "GetChangePassword_arrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		public abstract bool ChangePassword (byte[] p0, byte[] p1);

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		public abstract void Close ();

		/// <summary>
		/// Signature (I)I: an int in and an int out. Open and OpenWithATRVerification both return
		/// an int result.
		/// </summary>
		[global::Android.Runtime.Register ("open", "(I)I", "GetOpen_IHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		public abstract int Open (int p0);

		[global::Android.Runtime.Register ("openWithATRVerification", "(I[B)I", "GetOpenWithATRVerification_IarrayBHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		public abstract int OpenWithATRVerification (int p0, byte[] p1);

		/// <summary>
		/// Signature ([BII)[B: a byte array and two ints in, and a new byte array out.
		/// </summary>
		[global::Android.Runtime.Register ("read", "([BII)[B", "GetRead_arrayBIIHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		public abstract byte[] Read (byte[] p0, int p1, int p2);

		/// <summary>
		/// Signature ([BI[B)Z: two byte arrays with an int between them, and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("write", "([BI[B)Z", "GetWrite_arrayBIarrayBHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		public abstract bool Write (byte[] p0, int p1, byte[] p2);

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Hands the runtime the Java Stub class handle as the bound class for this peer.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object using the ownership passed by the caller.
		/// </summary>
		protected AidlCPUCardStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlCPUCardStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side has already attached a peer, construction stops here so no
			// duplicate Java object is made.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java object, adopts its local reference as this instance's handle, and
			// then completes construction in that order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The binder returned from Java arrives as a local reference, which the wrapper takes
			// over.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/cpucard/AidlCPUCard;", "")]
		public static unsafe IAidlCPUCard AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/cpucard/AidlCPUCard;", __args);
				return global::Java.Lang.Object.GetObject<IAidlCPUCard> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until Java has finished with its handle, whether or not the
				// call throws.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
