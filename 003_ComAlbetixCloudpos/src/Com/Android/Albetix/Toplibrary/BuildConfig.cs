/*
 * Binds the library's Java BuildConfig class, whose build values are exposed as C# constants fixed
 * when this code is compiled, so reading them never calls into Java. The class can still be
 * wrapped around an existing Java instance or created through the Java no-argument constructor.
 * Either way, the peer members set up once in _members supply the class handle and the managed
 * type the binding infrastructure asks for.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Android.Albetix.Toplibrary {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it binds the
	/// existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/android/albetix/toplibrary/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/android/albetix/toplibrary/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// new hides the base member of the same name; it returns the same handle as
		/// ThresholdClass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used when a Java instance already exists: it adopts javaReference under the given
		/// ownership and runs no Java constructor.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java no-argument constructor.
			const string __id = "()V";
			// StartCreateInstance returns a local reference to the new Java object; SetHandle
			// takes ownership of it, and only then is FinishCreateInstance called with this peer,
			// so these three steps must keep their order.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const  string ApplicationId = (string) "com.android.albetix.toplibrary";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const  string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const  bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const  string Flavor = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const  int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.albetix.toplibrary']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const  string VersionName = (string) "1.0";
	}
}

#pragma warning restore 1591
