/*
 * Exposes a Java abstract Stub class for the terminal's device service to C#, so it can be
 * subclassed and its Java methods called through JNI. Each abstract getter hands back a raw
 * IBinder for one device. Callers turn that binder into a typed interface with that device's own
 * stub AsInterface, as the printer code does. Register attributes tie every member to its Java
 * name and JNI signature. _members caches the Java class used by all the JNI calls below.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl
{
	/// <summary>
	/// DoNotGenerateAcw is set because the Java class already exists, so no Android callable
	/// wrapper is emitted for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/AidlDeviceService$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlDeviceServiceStub : global::Android.OS.Binder, IAidlDeviceService
	{
		/// <summary>
		/// Looked up once per type; every instance and static call below goes through it by Java
		/// method name plus signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/AidlDeviceService$Stub", typeof (AidlDeviceServiceStub));

		public abstract global::Android.OS.IBinder Buzzer {
			// The third Register argument names the invoker type and handler method that route a
			// Java call of getBuzzer to this getter.
			[global::Android.Runtime.Register ("getBuzzer", "()Landroid/os/IBinder;", "GetGetBuzzerHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// The (I) signature means the Java method takes one int, passed straight through as p0;
		/// the result is still a raw binder.
		/// </summary>
		[global::Android.Runtime.Register ("getPSAMReader", "(I)Landroid/os/IBinder;", "GetGetPSAMReader_IHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")]
		public abstract global::Android.OS.IBinder GetPSAMReader (int p0);

		public abstract global::Android.OS.IBinder CPUCard {
			[global::Android.Runtime.Register ("getCPUCard", "()Landroid/os/IBinder;", "GetGetCPUCardHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder CameraManager {
			[global::Android.Runtime.Register ("getCameraManager", "()Landroid/os/IBinder;", "GetGetCameraManagerHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder Decoder {
			[global::Android.Runtime.Register ("getDecoder", "()Landroid/os/IBinder;", "GetGetDecoderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder EMVL2 {
			[global::Android.Runtime.Register ("getEMVL2", "()Landroid/os/IBinder;", "GetGetEMVL2Handler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder InsertCardReader {
			[global::Android.Runtime.Register ("getInsertCardReader", "()Landroid/os/IBinder;", "GetGetInsertCardReaderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder Led {
			[global::Android.Runtime.Register ("getLed", "()Landroid/os/IBinder;", "GetGetLedHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder MagCardReader {
			[global::Android.Runtime.Register ("getMagCardReader", "()Landroid/os/IBinder;", "GetGetMagCardReaderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder Pedestal {
			[global::Android.Runtime.Register ("getPedestal", "()Landroid/os/IBinder;", "GetGetPedestalHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		[global::Android.Runtime.Register ("getPinPad", "(I)Landroid/os/IBinder;", "GetGetPinPad_IHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")]
		public abstract global::Android.OS.IBinder GetPinPad (int p0);

		public abstract global::Android.OS.IBinder PosTriggerStatus {
			[global::Android.Runtime.Register ("getPosTriggerStatus", "()Landroid/os/IBinder;", "GetGetPosTriggerStatusHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Bluetooth.PrintÕnPOS and the example turn this binder into a printer interface with
		/// AidlPrinterStub.AsInterface.
		/// </summary>
		public abstract global::Android.OS.IBinder Printer {
			[global::Android.Runtime.Register ("getPrinter", "()Landroid/os/IBinder;", "GetGetPrinterHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder RFIDReader {
			[global::Android.Runtime.Register ("getRFIDReader", "()Landroid/os/IBinder;", "GetGetRFIDReaderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		[global::Android.Runtime.Register ("getSerialPort", "(I)Landroid/os/IBinder;", "GetGetSerialPort_IHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")]
		public abstract global::Android.OS.IBinder GetSerialPort (int p0);

		public abstract global::Android.OS.IBinder ShellMonitor {
			[global::Android.Runtime.Register ("getShellMonitor", "()Landroid/os/IBinder;", "GetGetShellMonitorHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		public abstract global::Android.OS.IBinder SystemService {
			[global::Android.Runtime.Register ("getSystemService", "()Landroid/os/IBinder;", "GetGetSystemServiceHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class of this binding to the base Java.Lang.Object code, taken from
			// the cached peer members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered with the cached peer members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; the handle and its
		/// ownership pass straight to the base.
		/// </summary>
		protected AidlDeviceServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlDeviceServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object first, so no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java instance for the actual runtime type and adopts its local reference
			// as this object's handle, then runs the Java constructor; the three calls must stay
			// in this order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Dispatches virtually through JNI and wraps the returned local reference as a managed
			// IBinder.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/AidlDeviceService;", "")]
		public static unsafe IAidlDeviceService AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is passed to Java as a null reference rather than dereferenced.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/AidlDeviceService;", __args);
				// Wraps the result as IAidlDeviceService; ownership of the local reference moves
				// to the wrapper.
				return global::Java.Lang.Object.GetObject<IAidlDeviceService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the JNI call has returned, so its Java handle cannot be
				// released mid-call.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
