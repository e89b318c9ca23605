/*
 * Provides an abstract Binder base class for a magnetic card reader service, where subclasses
 * implement opening, closing, starting a plain or encrypted search, and stopping it. Each Register
 * attribute pairs a managed method with its Java name and JNI signature. It also names the handler
 * getter in IAidlMagCardInvoker through which a Java call reaches the managed override. The
 * parameterless constructor creates and binds the Java Stub object unless one already exists. The
 * static AsInterface converts an IBinder into IAidlMagCard by calling the Java class's
 * asInterface.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/magcard/AidlMagCard$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlMagCardStub : global::Android.OS.Binder, IAidlMagCard
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/magcard/AidlMagCard$Stub", typeof (AidlMagCardStub));

		[global::Android.Runtime.Register ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
		public abstract bool Close ();

		/// <summary>
		/// Open and Close both take nothing and return a Java boolean, signature ()Z.
		/// </summary>
		[global::Android.Runtime.Register ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
		public abstract bool Open ();

		/// <summary>
		/// searchCard takes an int and a MagCardListener and returns nothing. The listener crosses
		/// as a Java object reference, so a subclass of the listener's stub can be passed.
		/// </summary>
		[global::Android.Runtime.Register ("searchCard", "(ILcom/albetix/cloudpos/aidl/magcard/MagCardListener;)V", "GetSearchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
		public abstract void SearchCard (int p0, global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener p1);

		/// <summary>
		/// In (IBB[BBL...;)V, each lone Java byte B maps to a signed sbyte, so p1, p2 and p4 range
		/// from -128 to 127; a Java byte of -1 arrives as sbyte -1, not 255. The [B array maps to
		/// byte[].
		/// </summary>
		[global::Android.Runtime.Register ("searchEncryptCard", "(IBB[BBLcom/albetix/cloudpos/aidl/magcard/EncryptMagCardListener;)V", "GetSearchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
		public abstract void SearchEncryptCard (int p0, sbyte p1, sbyte p2, byte[] p3, sbyte p4, global::Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListener p5);

		[global::Android.Runtime.Register ("stopSearch", "()V", "GetStopSearchHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
		public abstract void StopSearch ();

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
		/// Wraps an existing Java object. transfer decides whether this wrapper owns the reference
		/// it is given.
		/// </summary>
		protected AidlMagCardStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlMagCardStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java side already created and bound this object, so only one
			// Java peer exists per instance.
			if (Handle != IntPtr.Zero)
				return;
			// The Java object is created, bound to this instance with SetHandle, and only then has
			// its constructor run by FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// TransferLocalRef hands the local reference from the Java call to the returned
			// wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/magcard/AidlMagCard;", "")]
		public static unsafe IAidlMagCard AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/magcard/AidlMagCard;", __args);
				return global::Java.Lang.Object.GetObject<IAidlMagCard> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until the static Java call has returned, so its handle is not
				// released mid-call.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
