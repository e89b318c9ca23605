/*
 * Exposes one load record held by a Java object as a read-only managed peer. Each property calls a
 * Java getter on the wrapped instance by name and signature through the shared peer-members table,
 * then copies the returned string into a managed string. Instances come only from existing Java
 * handles through the protected constructor, and nothing here creates the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	/// <summary>
	/// One load (top-up) record from the card's electronic cash log. The fields are this binding's own reading of the parcelable (no api.xml was shipped).
	/// </summary>
	[Register ("com/albetix/cloudpos/aidl/emv/PCardLoadLog", DoNotGenerateAcw=true)]
	public class PCardLoadLog : Java.Lang.Object
	{
		/// <summary>
		/// One table serves all instances and is keyed to the Java class name; the getters'
		/// name-dot-signature strings are resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/PCardLoadLog", typeof (PCardLoadLog));

		protected PCardLoadLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string TransDate {
			[Register ("getTransDate", "()Ljava/lang/String;", "")]
			get {
				// TransferLocalRef lets GetString free the local reference after copying the text,
				// and a Java null arrives as a null string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTransDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string TransTime {
			[Register ("getTransTime", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTransTime.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string BeforeBalance {
			[Register ("getBeforeBalance", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBeforeBalance.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string AfterBalance {
			[Register ("getAfterBalance", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAfterBalance.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
