/*
 * Abstract managed base for serving the serial-manager binder interface from .NET. A subclass
 * implements Count, EnumSerialports and GetSerialport, and each member's Register attribute names
 * a handler getter in IAidlPedestalSerialManagerInvoker that routes incoming Java calls to the
 * override. The public constructor creates the matching Java Stub object and binds it to this
 * instance. The static AsInterface turns a binder obtained elsewhere into a callable
 * IAidlPedestalSerialManager.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pedestal
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlPedestalSerialManagerStub : global::Android.OS.Binder, IAidlPedestalSerialManager
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager$Stub", typeof (AidlPedestalSerialManagerStub));

		public abstract int Count {
			// Bound to the Java getCount method, which returns an int.
			[global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker, MelroVio")] get;
		}

		/// <summary>
		/// The Java method returns a java.util.List, which is marshalled to an IList&lt;string&gt;.
		/// </summary>
		[global::Android.Runtime.Register ("enumSerialports", "()Ljava/util/List;", "GetEnumSerialportsHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker, MelroVio")]
		public abstract global::System.Collections.Generic.IList<string> EnumSerialports ();

		/// <summary>
		/// Takes one string and returns a raw IBinder, not a typed interface.
		/// </summary>
		[global::Android.Runtime.Register ("getSerialport", "(Ljava/lang/String;)Landroid/os/IBinder;", "GetGetSerialport_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker, MelroVio")]
		public abstract global::Android.OS.IBinder GetSerialport (string p0);

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the invokers, this uses the Stub class itself rather than a per-instance
			// runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and the runtime only needs a managed wrapper for
		/// it.
		/// </summary>
		protected AidlPedestalSerialManagerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlPedestalSerialManagerStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object was created first and this peer is being
			// attached to it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			// StartCreateInstance is given GetType() so the Java object is created for the
			// most-derived registered subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is stored before the Java constructor runs, so calls back into managed
			// code during construction can find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object created above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// This is a virtual call, so an override on the Java side is the one that runs.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager;", "")]
		public static unsafe IAidlPedestalSerialManager AsInterface (global::Android.OS.IBinder p0)
		{
			// Passes p0's handle to the Java static asInterface, with a zero handle for null, and
			// wraps the returned local reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager;", __args);
				return global::Java.Lang.Object.GetObject<IAidlPedestalSerialManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// In finally, so p0 is kept from being collected, and its Java reference released,
				// until the call ends, even if the call throws.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
