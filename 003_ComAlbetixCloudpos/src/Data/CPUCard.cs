/*
 * Binds the sealed Java class com/albetix/cloudpos/data/CPUCard and its nested class CPUCardType,
 * which carries fifteen int constants numbered 1 to 15. Both types follow the same pattern: a
 * static JniPeerMembers table keyed on the Java class name, threshold overrides that report that
 * class to the base Object, a handle constructor for wrapping existing Java objects, and a
 * parameterless constructor that creates a new Java instance in three steps. CPUCard itself has no
 * members beyond construction.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Albetix.Cloudpos.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='CPUCard']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/data/CPUCard", DoNotGenerateAcw=true)]
	public sealed class CPUCard : global::Java.Lang.Object {

		/// <summary>
		/// Lookup table for CPUCard; the nested type keeps its own table keyed on its own Java
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/data/CPUCard", typeof (CPUCard));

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

		/// <summary>
		/// Internal rather than protected because the class is sealed. The runtime uses it to wrap
		/// a Java object it already holds.
		/// </summary>
		internal CPUCard (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='CPUCard']/constructor[@name='CPUCard' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CPUCard ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the peer is tied to a Java object, so no new one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance returns a local reference, SetHandle with TransferLocalRef
				// makes this wrapper its owner, and FinishCreateInstance then runs the Java ()V
				// constructor. The order cannot change, because Finish needs the handle.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='CPUCard']/class[@name='CPUCardType']"
		[global::Android.Runtime.Register ("com/albetix/cloudpos/data/CPUCard$CPUCardType", DoNotGenerateAcw=true)]
		public sealed class CPUCardType : global::Java.Lang.Object {

			/// <summary>
			/// The constants run from 1 to 15 in declaration order, with no gaps and no zero value.
			/// Each one mirrors the Java field named in its Register attribute.
			/// </summary>
			[Register ("AT24CXX")]
			public const int At24cxx = 1;

			[Register ("AT45D041")]
			public const int At45d041 = 2;

			[Register ("AT88SC102")]
			public const int At88sc102 = 3;

			[Register ("AT88SC1604")]
			public const int At88sc1604 = 4;

			[Register ("AT88SC1604B")]
			public const int At88sc1604b = 5;

			[Register ("AT88SC1608")]
			public const int At88sc1608 = 6;

			[Register ("AT93C46")]
			public const int At93c46 = 7;

			[Register ("AT93C46A")]
			public const int At93c46a = 8;

			[Register ("SLE4404")]
			public const int Sle4404 = 9;

			[Register ("SLE4406")]
			public const int Sle4406 = 10;

			[Register ("SLE4418")]
			public const int Sle4418 = 11;

			[Register ("SLE4428")]
			public const int Sle4428 = 12;

			[Register ("SLE4432")]
			public const int Sle4432 = 13;

			[Register ("SLE4442")]
			public const int Sle4442 = 14;

			[Register ("SSF1101")]
			public const int Ssf1101 = 15;

			/// <summary>
			/// JNI names nested Java classes Outer$Inner, so this table targets CPUCard$CPUCardType
			/// rather than CPUCard.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/data/CPUCard$CPUCardType", typeof (CPUCardType));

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

			internal CPUCardType (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='CPUCard']/class[@name='CPUCardType']/constructor[@name='CPUCard.CPUCardType' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe CPUCardType ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: an existing handle skips creating a Java
				// object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// There are no arguments for ()V, so null is passed to both creation steps.
					var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}
	}
}
