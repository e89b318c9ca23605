/*
 * Binds the Java class com/albetix/cloudpos/data/BuzzerCode. Its five int constants, 0 to 4, are
 * copied as C# constants, and a parameterless constructor creates a matching Java object through
 * JNI.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Albetix.Cloudpos.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='BuzzerCode']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/data/BuzzerCode", DoNotGenerateAcw=true)]
	public class BuzzerCode : global::Java.Lang.Object {

		/// <summary>
		/// Each value mirrors the registered Java field, but C# const values are compiled into
		/// callers, so a changed Java value needs this file and its callers rebuilt to match.
		/// </summary>
		[Register ("BUZZER_MODE_ERROR")]
		public const int BuzzerModeError = 4;

		[Register ("BUZZER_MODE_FAIL")]
		public const int BuzzerModeFail = 2;

		[Register ("BUZZER_MODE_INTERVAL")]
		public const int BuzzerModeInterval = 3;

		[Register ("BUZZER_MODE_NORAML")]
		public const int BuzzerModeNoraml = 0;

		[Register ("BUZZER_MODE_SUCCESS")]
		public const int BuzzerModeSuccess = 1;

		/// <summary>
		/// Resolves the Java class once for this type and caches the IDs the constructor uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/data/BuzzerCode", typeof (BuzzerCode));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BuzzerCode (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='BuzzerCode']/constructor[@name='BuzzerCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuzzerCode ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the wrapper is already bound to a Java object, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A ()V signature has no arguments, so args are null. The returned local reference
				// goes to SetHandle before FinishCreateInstance runs the Java constructor.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
