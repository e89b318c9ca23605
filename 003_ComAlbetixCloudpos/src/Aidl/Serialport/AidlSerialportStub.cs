/*
 * Abstract base for managed implementations of the serial port service interface. Subclasses
 * supply Close, Init, Open, ReadData and SendData. The Register attribute on each abstract method
 * maps it to a Java method name, a JNI signature and a Get…Handler on IAidlSerialportInvoker,
 * through which calls from Java are dispatched. The public constructor creates the matching Java
 * object, and AsInterface turns a binder into an IAidlSerialport through a Java static method.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Serialport
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/serialport/AidlSerialport$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlSerialportStub : global::Android.OS.Binder, IAidlSerialport
	{
		/// <summary>
		/// Peer member table for the Java Stub class. The constructor, AsBinder and AsInterface all
		/// call through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/serialport/AidlSerialport$Stub", typeof (AidlSerialportStub));

		[global::Android.Runtime.Register ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		public abstract bool Close ();

		/// <summary>
		/// JNI signature "(IBBB)Z": an int followed by three Java bytes, each received as sbyte in
		/// the range −128 to 127.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(IBBB)Z", "GetInit_IBBBHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		public abstract bool Init (int p0, sbyte p1, sbyte p2, sbyte p3);

		[global::Android.Runtime.Register ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		public abstract bool Open ();

		[global::Android.Runtime.Register ("readData", "(I)[B", "GetReadData_IHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		public abstract byte[] ReadData (int p0);

		/// <summary>
		/// JNI signature "([BI)Z": a byte array followed by an int.
		/// </summary>
		[global::Android.Runtime.Register ("sendData", "([BI)Z", "GetSendData_arrayBIHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		public abstract bool SendData (byte[] p0, int p1);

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
		/// Wraps an existing Java object from a handle without creating a new one.
		/// </summary>
		protected AidlSerialportStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlSerialportStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists and creation is skipped.
			// Otherwise StartCreateInstance builds it for the runtime type from GetType(),
			// SetHandle takes ownership of the local reference, and FinishCreateInstance completes
			// the pairing. These three steps must stay in this order.
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Calls the Java asBinder through the virtual-dispatch path and wraps the returned
			// local reference, taking ownership of it.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/serialport/AidlSerialport;", "")]
		public static unsafe IAidlSerialport AsInterface (global::Android.OS.IBinder p0)
		{
			// A null binder is passed as a zero handle. The finally block keeps p0 alive until the
			// Java call returns, because only its raw handle is passed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/serialport/AidlSerialport;", __args);
				return global::Java.Lang.Object.GetObject<IAidlSerialport> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
