/*
 * Provides an abstract managed base for the Java AidlRFCard$Stub binder, so that a C# subclass can
 * serve the AidlRFCard calls: open and close, presence checks, reset and activation, APDU
 * exchange, block reads and writes, value changes, authentication and halt. The Register attribute
 * on each abstract member pairs the Java name and JNI signature with a handler factory in
 * IAidlRFCardInvoker. Those factories route incoming Java calls to the subclass overrides. The
 * constructor, AsBinder and AsInterface reach the Java class through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Rfcard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/rfcard/AidlRFCard$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlRFCardStub : global::Android.OS.Binder, IAidlRFCard
	{
		/// <summary>
		/// Per-class JNI member cache. Every signature string in this class must match the Java
		/// stub exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/rfcard/AidlRFCard$Stub", typeof (AidlRFCardStub));

		/// <summary>
		/// Signature (I)[B means an int goes in and a byte array comes out.
		/// </summary>
		[global::Android.Runtime.Register ("activateTypeAOrIDCard", "(I)[B", "GetActivateTypeAOrIDCard_IHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract byte[] ActivateTypeAOrIDCard (int p0);

		[global::Android.Runtime.Register ("addValue", "(B[B)I", "GetAddValue_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int AddValue (sbyte p0, byte[] p1);

		/// <summary>
		/// Signature ([B)[B means a byte array goes in and a new byte array comes out.
		/// </summary>
		[global::Android.Runtime.Register ("apduComm", "([B)[B", "GetApduComm_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract byte[] ApduComm (byte[] p0);

		/// <summary>
		/// Parameters must stay in the order of (IB[B[B)I: an int, an sbyte, and then two byte
		/// arrays. Reordering them here without changing the signature would mismatch the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("auth", "(IB[B[B)I", "GetAuth_IBarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int Auth (int p0, sbyte p1, byte[] p2, byte[] p3);

		[global::Android.Runtime.Register ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract bool Close ();

		/// <summary>
		/// Takes no arguments and returns a byte array, as GetCardCode does.
		/// </summary>
		[global::Android.Runtime.Register ("getATQA", "()[B", "GetGetATQAHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract byte[] GetATQA ();

		[global::Android.Runtime.Register ("getCardCode", "()[B", "GetGetCardCodeHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract byte[] GetCardCode ();

		/// <summary>
		/// Takes no arguments and returns an int. IsExistMT below has the same shape.
		/// </summary>
		[global::Android.Runtime.Register ("halt", "()I", "GetHaltHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int Halt ();

		[global::Android.Runtime.Register ("isExistMT", "()I", "GetIsExistMTHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int IsExistMT ();

		[global::Android.Runtime.Register ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract bool Open ();

		[global::Android.Runtime.Register ("readBlock", "(B[B)I", "GetReadBlock_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int ReadBlock (sbyte p0, byte[] p1);

		[global::Android.Runtime.Register ("readBlockMT", "(B[B)I", "GetReadBlockMT_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int ReadBlockMT (sbyte p0, byte[] p1);

		/// <summary>
		/// Unlike ReadBlock, this takes only the sbyte and returns the data as a new byte array
		/// instead of filling one that is passed in.
		/// </summary>
		[global::Android.Runtime.Register ("readBlockX", "(B)[B", "GetReadBlockX_BHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract byte[] ReadBlockX (sbyte p0);

		[global::Android.Runtime.Register ("reduceValue", "(B[B)I", "GetReduceValue_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int ReduceValue (sbyte p0, byte[] p1);

		[global::Android.Runtime.Register ("reset", "(I)[B", "GetReset_IHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract byte[] Reset (int p0);

		[global::Android.Runtime.Register ("writeBlock", "(B[B)I", "GetWriteBlock_BarrayBHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")]
		public abstract int WriteBlock (sbyte p0, byte[] p1);

		/// <summary>
		/// Read-only property over the Java getter getCardType, which returns an int.
		/// </summary>
		public abstract int CardType {
			[global::Android.Runtime.Register ("getCardType", "()I", "GetGetCardTypeHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Read-only property over the Java isExist, which returns a boolean. By contrast,
		/// isExistMT is a method that returns int.
		/// </summary>
		public abstract bool IsExist {
			[global::Android.Runtime.Register ("isExist", "()Z", "GetIsExistHandler:Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCardInvoker, MelroVio")] get;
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
		/// Wraps an existing Java stub object. The caller decides how ownership of the handle is
		/// transferred.
		/// </summary>
		protected AidlRFCardStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlRFCardStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java made the object first and is activating this peer.
			// No second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java object for the actual subclass, takes over its local reference,
			// then runs the no-argument constructor, in that order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Returns the binder reported by the Java asBinder, wrapped as IBinder.
			// TransferLocalRef releases the local reference.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/rfcard/AidlRFCard;", "")]
		public static unsafe IAidlRFCard AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is passed as a zero handle. GetObject wraps the returned local
				// reference as IAidlRFCard and releases it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/rfcard/AidlRFCard;", __args);
				return global::Java.Lang.Object.GetObject<IAidlRFCard> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the static call has finished with its raw handle.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
