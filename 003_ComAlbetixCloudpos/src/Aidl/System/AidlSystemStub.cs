/*
 * Abstract managed base for implementing the system-control AIDL service on a Binder. Subclasses
 * override the abstract methods and properties, and each Register attribute ties a Java method
 * name and JNI signature to a handler on IAidlSystemInvoker, through which Java calls reach the
 * overrides. The default constructor creates a Java peer for the concrete subclass unless one is
 * already attached. AsInterface converts a binder into an IAidlSystem through the Java static
 * asInterface.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.System
{
	/// <summary>
	/// Bound to the Java nested Stub class. Because it is a Binder, an instance can be returned as
	/// the service's binder.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/system/AidlSystem$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlSystemStub : global::Android.OS.Binder, IAidlSystem
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/system/AidlSystem$Stub", typeof (AidlSystemStub));

		/// <summary>
		/// (Z)Z means one boolean argument and a boolean result; the two enable methods that follow
		/// share this shape.
		/// </summary>
		[global::Android.Runtime.Register ("enableDropDownMenu", "(Z)Z", "GetEnableDropDownMenu_ZHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract bool EnableDropDownMenu (bool p0);

		[global::Android.Runtime.Register ("enableHomeButton", "(Z)Z", "GetEnableHomeButton_ZHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract bool EnableHomeButton (bool p0);

		[global::Android.Runtime.Register ("enablePowerButton", "(Z)Z", "GetEnablePowerButton_ZHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract bool EnablePowerButton (bool p0);

		/// <summary>
		/// Takes a Java string and returns a Java int, which maps to the 32-bit int here.
		/// </summary>
		[global::Android.Runtime.Register ("getUpdateFirmwareState", "(Ljava/lang/String;)I", "GetGetUpdateFirmwareState_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract int GetUpdateFirmwareState (string p0);

		/// <summary>
		/// The second parameter's Java type is the InstallAppObserver interface, bound here as
		/// IInstallAppObserver. The method returns nothing (V).
		/// </summary>
		[global::Android.Runtime.Register ("installApp", "(Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/InstallAppObserver;)V", "GetInstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract void InstallApp (string p0, global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver p1);

		[global::Android.Runtime.Register ("reboot", "()V", "GetRebootHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract void Reboot ();

		/// <summary>
		/// Four Java strings in parameter order and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("setAPN", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetSetAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract bool SetAPN (string p0, string p1, string p2, string p3);

		/// <summary>
		/// Same shape as InstallApp, but the observer is of the UninstallAppObserver interface.
		/// </summary>
		[global::Android.Runtime.Register ("uninstallApp", "(Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/UninstallAppObserver;)V", "GetUninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract void UninstallApp (string p0, global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver p1);

		/// <summary>
		/// One int argument and no result.
		/// </summary>
		[global::Android.Runtime.Register ("update", "(I)V", "GetUpdate_IHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract void Update (int p0);

		/// <summary>
		/// Takes an int and then a string, in the order of the signature, and returns a Java
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("updateFirmware", "(ILjava/lang/String;)Ljava/lang/String;", "GetUpdateFirmware_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract string UpdateFirmware (int p0, string p1);

		[global::Android.Runtime.Register ("updateSysTime", "(Ljava/lang/String;)Z", "GetUpdateSysTime_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
		public abstract bool UpdateSysTime (string p0);

		/// <summary>
		/// Each property from here on registers only a getter, under its Java get… name with
		/// signature ()Ljava/lang/String;, so each one is read-only and yields a Java string.
		/// </summary>
		public abstract string AndroidKernelVersion {
			[global::Android.Runtime.Register ("getAndroidKernelVersion", "()Ljava/lang/String;", "GetGetAndroidKernelVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string AndroidOsVersion {
			[global::Android.Runtime.Register ("getAndroidOsVersion", "()Ljava/lang/String;", "GetGetAndroidOsVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string CurSdkVersion {
			[global::Android.Runtime.Register ("getCurSdkVersion", "()Ljava/lang/String;", "GetGetCurSdkVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string DriverVersion {
			[global::Android.Runtime.Register ("getDriverVersion", "()Ljava/lang/String;", "GetGetDriverVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string HardWireVersion {
			[global::Android.Runtime.Register ("getHardWireVersion", "()Ljava/lang/String;", "GetGetHardWireVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string ICCID {
			[global::Android.Runtime.Register ("getICCID", "()Ljava/lang/String;", "GetGetICCIDHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string IMEI {
			[global::Android.Runtime.Register ("getIMEI", "()Ljava/lang/String;", "GetGetIMEIHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string IMSI {
			[global::Android.Runtime.Register ("getIMSI", "()Ljava/lang/String;", "GetGetIMSIHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string Ksn {
			[global::Android.Runtime.Register ("getKsn", "()Ljava/lang/String;", "GetGetKsnHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string LKLOSSpecsVersion {
			[global::Android.Runtime.Register ("getLKLOSSpecsVersion", "()Ljava/lang/String;", "GetGetLKLOSSpecsVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string Manufacture {
			[global::Android.Runtime.Register ("getManufacture", "()Ljava/lang/String;", "GetGetManufactureHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string Model {
			[global::Android.Runtime.Register ("getModel", "()Ljava/lang/String;", "GetGetModelHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string RomVersion {
			[global::Android.Runtime.Register ("getRomVersion", "()Ljava/lang/String;", "GetGetRomVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string SecurityDriverVersion {
			[global::Android.Runtime.Register ("getSecurityDriverVersion", "()Ljava/lang/String;", "GetGetSecurityDriverVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string SerialNo {
			[global::Android.Runtime.Register ("getSerialNo", "()Ljava/lang/String;", "GetGetSerialNoHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

		public abstract string StoragePath {
			[global::Android.Runtime.Register ("getStoragePath", "()Ljava/lang/String;", "GetGetStoragePathHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")] get;
		}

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
		/// Wraps an existing Java object; transfer says whether the passed reference is taken over.
		/// </summary>
		protected AidlSystemStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call starts with no handle. If one is already attached when the body runs, the
		/// constructor stops so that no second Java object is created.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlSystemStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// GetType() makes the new Java object match the concrete subclass. SetHandle takes
			// over the local reference, and FinishCreateInstance then runs the Java no-argument
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Invoked virtually, so the most derived Java asBinder runs. GetObject takes over the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/system/AidlSystem;", "")]
		public static unsafe IAidlSystem AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed to Java as a Zero handle; the returned object is wrapped as
				// IAidlSystem.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/system/AidlSystem;", __args);
				return global::Java.Lang.Object.GetObject<IAidlSystem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the static call has finished, so its handle stays valid
				// for the whole JNI call.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
