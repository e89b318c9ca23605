/*
 * Exposes one purchase record held by a Java object as a read-only managed peer, with date, time,
 * amount and merchant name all as strings. Each property invokes the matching Java getter on the
 * wrapped instance through the shared peer-members table and copies the result into a managed
 * string. The Java object is never created here; the protected constructor only attaches to an
 * existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	/// <summary>
	/// One purchase record from the card's transaction log. The fields are this binding's own reading of the parcelable (no api.xml was shipped).
	/// </summary>
	[Register ("com/albetix/cloudpos/aidl/emv/PCardTransLog", DoNotGenerateAcw=true)]
	public class PCardTransLog : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/PCardTransLog", typeof (PCardTransLog));

		/// <summary>
		/// transfer tells the base class whether to take over the incoming reference or to leave
		/// the caller's reference alone.
		/// </summary>
		protected PCardTransLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string TransDate {
			[Register ("getTransDate", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTransDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string TransTime {
			[Register ("getTransTime", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTransTime.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Amount {
			[Register ("getAmount", "()Ljava/lang/String;", "")]
			get {
				// The amount stays a string exactly as the Java getter returns it, so any numeric
				// parsing is left to the caller.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAmount.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string MerchantName {
			[Register ("getMerchantName", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMerchantName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
