using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	/// <summary>
	/// The card the EMV kernel asks the caller to confirm. The fields are this binding's own reading of the parcelable (no api.xml was shipped).
	/// </summary>
	[Register ("com/albetix/cloudpos/aidl/emv/CardInfo", DoNotGenerateAcw=true)]
	public class CardInfo : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/CardInfo", typeof (CardInfo));

		protected CardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Cardno {
			[Register ("getCardno", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCardno.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
