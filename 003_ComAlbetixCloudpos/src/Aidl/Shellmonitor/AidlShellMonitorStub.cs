/*
 * Abstract managed base for implementing the shell-monitor AIDL service on a Binder. A subclass
 * overrides the abstract members, and Java calls on its binder reach those overrides through the
 * handler methods that each Register attribute names on IAidlShellMonitorInvoker. The default
 * constructor creates the Java peer for the concrete subclass. The static AsInterface turns a
 * binder obtained elsewhere into a callable IAidlShellMonitor.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Shellmonitor
{
	/// <summary>
	/// Bound to the Java nested Stub class and derived from Binder, so an instance can be handed
	/// out as the service's binder.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlShellMonitorStub : global::Android.OS.Binder, IAidlShellMonitor
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor$Stub", typeof (AidlShellMonitorStub));

		/// <summary>
		/// The three Register arguments are the Java method name, its JNI signature and the handler
		/// that links a Java call to this override. ()Z means no arguments and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("canRecovery", "()Z", "GetCanRecoveryHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract bool CanRecovery ();

		[global::Android.Runtime.Register ("executeCmd", "(Ljava/lang/String;)Z", "GetExecuteCmd_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract bool ExecuteCmd (string p0);

		[global::Android.Runtime.Register ("executeRootCMD", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetExecuteRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract bool ExecuteRootCMD (string p0, string p1, string p2);

		[global::Android.Runtime.Register ("getHardwareSNCiphertext", "([B)[B", "GetGetHardwareSNCiphertext_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract byte[] GetHardwareSNCiphertext (byte[] p0);

		[global::Android.Runtime.Register ("getRootAuth", "(Ljava/lang/String;)[B", "GetGetRootAuth_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract byte[] GetRootAuth (string p0);

		[global::Android.Runtime.Register ("getSM4Ncryption", "([B[B)[B", "GetGetSM4Ncryption_arrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract byte[] GetSM4Ncryption (byte[] p0, byte[] p1);

		[global::Android.Runtime.Register ("recovery", "()V", "GetRecoveryHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		public abstract void Recovery ();

		/// <summary>
		/// Only the getter is registered, under the Java name getHardwareSNPlaintext, so the Java
		/// getter maps onto this read-only property.
		/// </summary>
		public abstract string HardwareSNPlaintext {
			[global::Android.Runtime.Register ("getHardwareSNPlaintext", "()Ljava/lang/String;", "GetGetHardwareSNPlaintextHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")] get;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Uses the Stub class from the peer metadata, unlike the invoker, which uses each
			// instance's runtime class.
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
		protected AidlShellMonitorStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call starts with no handle. If a handle is already attached when the body runs,
		/// no second Java object is created.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlShellMonitorStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() makes the Java object match the concrete subclass. SetHandle takes
			// over the local reference, and FinishCreateInstance then runs the Java no-argument
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Uses virtual invocation, so the most derived Java asBinder is called. GetObject
			// takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor;", "")]
		public static unsafe IAidlShellMonitor AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor;", __args);
				return global::Java.Lang.Object.GetObject<IAidlShellMonitor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the JNI call has finished, so its handle is not
				// released mid-call.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
