/*
 * Binds the Java AIDL class AidlTriggerStatus$Stub so that managed code can subclass it as a
 * Binder that serves the trigger-status interface. The three interface members are abstract. Their
 * Register attributes point at connector methods in IAidlTriggerStatusInvoker, which the runtime
 * uses to route Java calls into a managed subclass's overrides. The constructor creates the
 * matching Java object through JNI. AsBinder and the static AsInterface call straight into the
 * Java class through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Trigger
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlTriggerStatusStub : global::Android.OS.Binder, IAidlTriggerStatus
	{
		/// <summary>
		/// The one lookup table for the Java class. JniPeerMembers, ThresholdClass and
		/// ThresholdType all read from it, and every JNI call below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus$Stub", typeof (AidlTriggerStatusStub));

		[global::Android.Runtime.Register ("cleanTriggerStatus", "()Z", "GetCleanTriggerStatusHandler:Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker, MelroVio")]
		public abstract bool CleanTriggerStatus ();

		[global::Android.Runtime.Register ("getTriggerStatus", "()[B", "GetGetTriggerStatusHandler:Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker, MelroVio")]
		public abstract byte[] GetTriggerStatus ();

		/// <summary>
		/// The getter is registered as the Java method getTamperEnableState, so on the Java side
		/// this is a method, not a field.
		/// </summary>
		public abstract int TamperEnableState {
			[global::Android.Runtime.Register ("getTamperEnableState", "()I", "GetGetTamperEnableStateHandler:Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker, MelroVio")] get;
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
		/// Used by the runtime to wrap a Java object that already exists; it creates nothing on the
		/// Java side.
		/// </summary>
		protected AidlTriggerStatusStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlTriggerStatusStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so a second one
			// is not created.
			if (Handle != IntPtr.Zero)
				return;
			// GetType() is passed rather than this class, so a managed subclass gets its own Java
			// class instantiated. The handle is set before FinishCreateInstance, which needs this
			// peer already bound.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/trigger/AidlTriggerStatus;", "")]
		public static unsafe IAidlTriggerStatus AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				// One JNI argument slot on the stack; a null binder is passed as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/trigger/AidlTriggerStatus;", __args);
				return global::Java.Lang.Object.GetObject<IAidlTriggerStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so its handle is not
				// released during the call.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
