/*
 * Managed view of a Java track-data object produced by a card read. Every property calls its Java
 * getter on each access, with no caching, and converts the returned Java string to a .NET string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
	/// <summary>
	/// The tracks a magnetic card read gives, with the card number and expiry date taken from track 2. The fields are this binding's own reading of the parcelable (no api.xml was shipped).
	/// </summary>
	[Register ("com/albetix/cloudpos/aidl/magcard/TrackData", DoNotGenerateAcw=true)]
	public class TrackData : Java.Lang.Object
	{
		/// <summary>
		/// Methods are looked up by "name.signature" strings such as
		/// "getCardno.()Ljava/lang/String;".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/magcard/TrackData", typeof (TrackData));

		/// <summary>
		/// Wraps an existing Java object. There is no public constructor, so instances come from
		/// Java references, such as the argument of the OnSuccess callback.
		/// </summary>
		protected TrackData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string FirstTrackData {
			[Register ("getFirstTrackData", "()Ljava/lang/String;", "")]
			get {
				// The returned local reference goes to GetString with TransferLocalRef, which
				// frees it after conversion. A null Java string gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFirstTrackData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string SecondTrackData {
			[Register ("getSecondTrackData", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSecondTrackData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string ThirdTrackData {
			[Register ("getThirdTrackData", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getThirdTrackData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Cardno {
			[Register ("getCardno", "()Ljava/lang/String;", "")]
			get {
				// Each read makes a new JNI call, so a caller that needs the value repeatedly can
				// keep it in a local variable.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCardno.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string ExpiryDate {
			[Register ("getExpiryDate", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExpiryDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
