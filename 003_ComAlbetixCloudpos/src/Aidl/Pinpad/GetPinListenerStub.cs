/*
 * Abstract managed base for the PIN listener callback. It is a Binder subclass implementing
 * IGetPinListener, and its five event methods are left abstract. Their Register attributes name
 * handler methods in IGetPinListenerInvoker, which carry incoming Java calls to the subclass
 * overrides. Peer creation, AsBinder and AsInterface follow the same steps as in AidlPinpadStub,
 * but target the nested GetPinListener Stub class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pinpad
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pinpad/GetPinListener$Stub", DoNotGenerateAcw=true)]
	public abstract class GetPinListenerStub : global::Android.OS.Binder, IGetPinListener
	{
		/// <summary>
		/// Peer table for the Java Stub class. The constructor, AsBinder and AsInterface all
		/// dispatch through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pinpad/GetPinListener$Stub", typeof (GetPinListenerStub));

		[global::Android.Runtime.Register ("onCancelKeyPress", "()V", "GetOnCancelKeyPressHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		public abstract void OnCancelKeyPress ();

		/// <summary>
		/// The signature ([B)V takes a single byte array and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("onConfirmInput", "([B)V", "GetOnConfirmInput_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		public abstract void OnConfirmInput (byte[] p0);

		[global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		public abstract void OnError (int p0);

		/// <summary>
		/// The signature (ILjava/lang/String;)V takes an int followed by a string, so the order of
		/// p0 and p1 must match.
		/// </summary>
		[global::Android.Runtime.Register ("onInputKey", "(ILjava/lang/String;)V", "GetOnInputKey_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		public abstract void OnInputKey (int p0, string p1);

		[global::Android.Runtime.Register ("onStopGetPin", "()V", "GetOnStopGetPinHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		public abstract void OnStopGetPin ();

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
		/// Wraps a Java listener object that already exists. The transfer value says who owns
		/// javaReference.
		/// </summary>
		protected GetPinListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GetPinListenerStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached when Java instantiated the listener first. In that case
			// no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() means the Java peer is created for the concrete subclass. The
			// handle is adopted before FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Calls the Java asBinder virtually. The returned local reference passes to the
			// wrapper through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pinpad/GetPinListener;", "")]
		public static unsafe IGetPinListener AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is passed as a null JNI reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pinpad/GetPinListener;", __args);
				return global::Java.Lang.Object.GetObject<IGetPinListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until the static Java call has returned, so its handle is not
				// released while the call is in progress.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
