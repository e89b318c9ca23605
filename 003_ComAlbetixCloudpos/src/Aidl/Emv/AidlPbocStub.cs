/*
 * Lets managed code implement the Java AidlPboc Binder stub. Its abstract members cover card
 * checking with a listener, starting, aborting and ending a PBOC run, importing responses such as
 * amount, PIN and online response, TLV and kernel data access, and reading or updating AID, RID
 * and CAPK entries. Each Register attribute maps a Java method, or a Java getter for the two size
 * properties, to a handler on IAidlPbocInvoker that routes Java calls into the override. The
 * static _members cache serves the constructor, AsBinder and AsInterface.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/emv/AidlPboc$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlPbocStub : global::Android.OS.Binder, IAidlPboc
	{
		/// <summary>
		/// One cache per type for the Java stub class and its method IDs, shared by every JNI call
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/AidlPboc$Stub", typeof (AidlPbocStub));

		/// <summary>
		/// Bound as a read-only property because the Java side exposes only getAIDSize; RIDSize
		/// below follows the same rule with getRIDSize.
		/// </summary>
		public abstract int AIDSize {
			[global::Android.Runtime.Register ("getAIDSize", "()I", "GetGetAIDSizeHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")] get;
		}

		public abstract int RIDSize {
			[global::Android.Runtime.Register ("getRIDSize", "()I", "GetGetRIDSizeHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")] get;
		}

		[global::Android.Runtime.Register ("abortPBOC", "()V", "GetAbortPBOCHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void AbortPBOC ();

		[global::Android.Runtime.Register ("cancelCheckCard", "()V", "GetCancelCheckCardHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void CancelCheckCard ();

		[global::Android.Runtime.Register ("cancelCheckCardWithEncryptedTDK", "()V", "GetCancelCheckCardWithEncryptedTDKHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void CancelCheckCardWithEncryptedTDK ();

		/// <summary>
		/// The signature (ZZZILcom/...AidlCheckCardListener;)V means three booleans, an int and a
		/// listener, with no result. The listener is the only object this signature passes back
		/// toward the caller.
		/// </summary>
		[global::Android.Runtime.Register ("checkCard", "(ZZZILcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;)V", "GetCheckCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void CheckCard (bool p0, bool p1, bool p2, int p3, global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener p4);

		/// <summary>
		/// Same shape as CheckCard, but with an int and a byte array in front: (I[BZZZI...)V gives
		/// int, byte array, three booleans, int and listener.
		/// </summary>
		[global::Android.Runtime.Register ("checkCardWithEncryptedTDK", "(I[BZZZILcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;)V", "GetCheckCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void CheckCardWithEncryptedTDK (int p0, byte[] p1, bool p2, bool p3, bool p4, int p5, global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener p6);

		/// <summary>
		/// Returns a boolean; nothing in this declaration says which log entries are affected.
		/// </summary>
		[global::Android.Runtime.Register ("clearKernelICTransLog", "()Z", "GetClearKernelICTransLogHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ClearKernelICTransLog ();

		[global::Android.Runtime.Register ("endPBOC", "()V", "GetEndPBOCHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void EndPBOC ();

		[global::Android.Runtime.Register ("importAidSelectRes", "(I)Z", "GetImportAidSelectRes_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportAidSelectRes (int p0);

		/// <summary>
		/// The amount is passed as a string, not a number, and no format is checked at this level.
		/// </summary>
		[global::Android.Runtime.Register ("importAmount", "(Ljava/lang/String;)Z", "GetImportAmount_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportAmount (string p0);

		/// <summary>
		/// This and the other Import...Res methods with the signature (Z)Z take one boolean answer
		/// and report acceptance as a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("importConfirmCardInfoRes", "(Z)Z", "GetImportConfirmCardInfoRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportConfirmCardInfoRes (bool p0);

		[global::Android.Runtime.Register ("importECashTipConfirmRes", "(Z)Z", "GetImportECashTipConfirmRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportECashTipConfirmRes (bool p0);

		[global::Android.Runtime.Register ("importMsgConfirmRes", "(Z)Z", "GetImportMsgConfirmRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportMsgConfirmRes (bool p0);

		/// <summary>
		/// The signature (ZLjava/lang/String;Ljava/lang/String;)Z means a boolean followed by two
		/// strings, with success reported as a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("importOnlineResp", "(ZLjava/lang/String;Ljava/lang/String;)Z", "GetImportOnlineResp_ZLjava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportOnlineResp (bool p0, string p1, string p2);

		[global::Android.Runtime.Register ("importPin", "(Ljava/lang/String;)Z", "GetImportPin_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportPin (string p0);

		[global::Android.Runtime.Register ("importUserAuthRes", "(Z)Z", "GetImportUserAuthRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool ImportUserAuthRes (bool p0);

		/// <summary>
		/// Returns an int rather than a boolean, so callers get a numeric status instead of a plain
		/// yes or no.
		/// </summary>
		[global::Android.Runtime.Register ("isExistAidPublicKey", "()I", "GetIsExistAidPublicKeyHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract int IsExistAidPublicKey ();

		/// <summary>
		/// Takes two strings and returns a string; any parsing rules belong to the implementation.
		/// </summary>
		[global::Android.Runtime.Register ("parseTLV", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetParseTLV_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract string ParseTLV (string p0, string p1);

		/// <summary>
		/// Takes the transaction data object and a start listener and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("processPBOC", "(Lcom/albetix/cloudpos/aidl/emv/EmvTransData;Lcom/albetix/cloudpos/aidl/emv/AidlPbocStartListener;)V", "GetProcessPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void ProcessPBOC (global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData p0, global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener p1);

		/// <summary>
		/// Takes an int and returns the stored entry as raw bytes; ReadRID below has the same
		/// signature, (I)[B.
		/// </summary>
		[global::Android.Runtime.Register ("readAID", "(I)[B", "GetReadAID_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract byte[] ReadAID (int p0);

		[global::Android.Runtime.Register ("readKernelData", "([Ljava/lang/String;[B)I", "GetReadKernelData_arrayLjava_lang_String_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract int ReadKernelData (string[] p0, byte[] p1);

		/// <summary>
		/// The signature (I[B[Ljava/lang/String;)[B means an int, a byte array and a string array
		/// go in, and a new byte array comes out.
		/// </summary>
		[global::Android.Runtime.Register ("readKernelEDData", "(I[B[Ljava/lang/String;)[B", "GetReadKernelEDData_IarrayBarrayLjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract byte[] ReadKernelEDData (int p0, byte[] p1, string[] p2);

		[global::Android.Runtime.Register ("readRID", "(I)[B", "GetReadRID_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract byte[] ReadRID (int p0);

		/// <summary>
		/// Takes an int kernel type and reports with a boolean whether it was accepted.
		/// </summary>
		[global::Android.Runtime.Register ("setEmvKernelType", "(I)Z", "GetSetEmvKernelType_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool SetEmvKernelType (int p0);

		[global::Android.Runtime.Register ("setTlv", "(Ljava/lang/String;[B)V", "GetSetTlv_Ljava_lang_String_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void SetTlv (string p0, byte[] p1);

		/// <summary>
		/// Identical to SetTlv except for the trailing int that this variant adds.
		/// </summary>
		[global::Android.Runtime.Register ("setTlvWithEncoding", "(Ljava/lang/String;[BI)V", "GetSetTlvWithEncoding_Ljava_lang_String_arrayBIHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract void SetTlvWithEncoding (string p0, byte[] p1, int p2);

		/// <summary>
		/// UpdateAID and UpdateCAPK share the signature (ILjava/lang/String;)Z: an int and a string
		/// go in, and success comes back as a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("updateAID", "(ILjava/lang/String;)Z", "GetUpdateAID_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool UpdateAID (int p0, string p1);

		[global::Android.Runtime.Register ("updateCAPK", "(ILjava/lang/String;)Z", "GetUpdateCAPK_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
		public abstract bool UpdateCAPK (int p0, string p1);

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
		/// Used when the runtime wraps a Java stub object that already exists; the handle and its
		/// ownership pass straight to Binder.
		/// </summary>
		protected AidlPbocStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlPbocStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means Java is constructing this object and has bound it already, so
			// no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			// Start, SetHandle and Finish must run in this order: the Java object exists only
			// after Start, and Finish needs the handle already set on this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The call is dispatched virtually so that the Java implementation of asBinder is
			// used; the local reference it returns is handed to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/emv/AidlPboc;", "")]
		public static unsafe IAidlPboc AsInterface (global::Android.OS.IBinder p0)
		{
			// A null p0 is passed as a zero handle. KeepAlive in the finally block keeps p0
			// reachable until the static call has finished using its handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/emv/AidlPboc;", __args);
				return global::Java.Lang.Object.GetObject<IAidlPboc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
