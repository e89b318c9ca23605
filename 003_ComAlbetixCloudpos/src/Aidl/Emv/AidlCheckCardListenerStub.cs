/*
 * Lets managed code implement the Java card-check listener as a Binder stub. A subclass overrides
 * seven callbacks: cancellation, an error code, an IC card, a magnetic card with its TrackData, an
 * RF card, a failed swipe and a timeout. Each Register attribute names a handler on
 * IAidlCheckCardListenerInvoker, and Java invocations reach these overrides through that handler.
 * Construction, AsBinder and AsInterface all go through the static _members cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/emv/AidlCheckCardListener$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlCheckCardListenerStub : global::Android.OS.Binder, IAidlCheckCardListener
	{
		/// <summary>
		/// One cache per type for the Java stub class and its method IDs; the constructor and both
		/// binder helpers use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/AidlCheckCardListener$Stub", typeof (AidlCheckCardListenerStub));

		[global::Android.Runtime.Register ("onCanceled", "()V", "GetOnCanceledHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnCanceled ();

		/// <summary>
		/// The error code is a plain int; no range is checked at this level.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnError (int p0);

		[global::Android.Runtime.Register ("onFindICCard", "()V", "GetOnFindICCardHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnFindICCard ();

		/// <summary>
		/// The signature names the Java TrackData class, which binds to the managed Magcard
		/// TrackData parameter; this is the only callback that carries a payload.
		/// </summary>
		[global::Android.Runtime.Register ("onFindMagCard", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", "GetOnFindMagCard_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnFindMagCard (global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData p0);

		[global::Android.Runtime.Register ("onFindRFCard", "()V", "GetOnFindRFCardHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnFindRFCard ();

		[global::Android.Runtime.Register ("onSwipeCardFail", "()V", "GetOnSwipeCardFailHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnSwipeCardFail ();

		[global::Android.Runtime.Register ("onTimeout", "()V", "GetOnTimeoutHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
		public abstract void OnTimeout ();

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
		/// Used when the runtime wraps a Java listener object that already exists; the handle and
		/// its ownership pass straight to Binder.
		/// </summary>
		protected AidlCheckCardListenerStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlCheckCardListenerStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java side already built and bound this object, so
			// creating another Java instance here would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;
			// Start, SetHandle and Finish must run in this order: the Java instance exists only
			// after Start, and Finish needs this peer to already hold the handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The call is dispatched virtually, so the Java class's own asBinder is used; the
			// local reference it returns is handed to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;", "")]
		public static unsafe IAidlCheckCardListener AsInterface (global::Android.OS.IBinder p0)
		{
			// A null p0 is sent as a zero handle. KeepAlive in the finally block stops p0 from
			// being collected while its raw handle is still in use by the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;", __args);
				return global::Java.Lang.Object.GetObject<IAidlCheckCardListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
