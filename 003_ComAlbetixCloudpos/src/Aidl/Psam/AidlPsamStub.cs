/*
 * Provides an abstract managed base for the Java AidlPsam$Stub binder, so that a C# subclass can
 * implement open, close, reset, setETU and apduComm. The Register attribute on each abstract
 * method pairs the Java name and JNI signature with a handler factory in IAidlPsamInvoker. Those
 * factories route incoming Java calls to the overrides. The constructor, AsBinder and AsInterface
 * use the shared _members table to reach the Java class directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Psam
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/psam/AidlPsam$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlPsamStub : global::Android.OS.Binder, IAidlPsam
	{
		/// <summary>
		/// Per-class JNI member cache. The signature strings used with it must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/psam/AidlPsam$Stub", typeof (AidlPsamStub));

		/// <summary>
		/// Takes a byte array and returns a byte array. On the incoming path, the invoker copies p0
		/// back into the caller's Java array after the override returns, so changes the override
		/// makes to p0 reach Java.
		/// </summary>
		[global::Android.Runtime.Register ("apduComm", "([B)[B", "GetApduComm_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		public abstract byte[] ApduComm (byte[] p0);

		[global::Android.Runtime.Register ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		public abstract bool Close ();

		[global::Android.Runtime.Register ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		public abstract bool Open ();

		/// <summary>
		/// Takes an int and returns a byte array that Java creates fresh.
		/// </summary>
		[global::Android.Runtime.Register ("reset", "(I)[B", "GetReset_IHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		public abstract byte[] Reset (int p0);

		/// <summary>
		/// The Java byte parameter arrives as sbyte, ranging from -128 to 127. A byte value such as
		/// 0xFF has to be passed as unchecked((sbyte)0xFF), which is -1.
		/// </summary>
		[global::Android.Runtime.Register ("setETU", "(B)Z", "GetSetETU_BHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		public abstract bool SetETU (sbyte p0);

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java stub object without creating a new one.
		/// </summary>
		protected AidlPsamStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlPsamStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java made the object first and is activating this peer.
			// No second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java object for the runtime subclass, takes over its local reference,
			// then runs the no-argument constructor, in that order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/psam/AidlPsam;", "")]
		public static unsafe IAidlPsam AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder becomes a zero handle. The local reference returned is wrapped as
				// IAidlPsam and released by GetObject.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/psam/AidlPsam;", __args);
				return global::Java.Lang.Object.GetObject<IAidlPsam> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until Java has used its raw handle.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
