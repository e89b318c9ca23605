/*
 * Exposes the Java class com/albetix/cloudpos/data/AidlScanParam to .NET. Its constants copy the
 * static Java fields, the constructor creates a Java instance from two ints, and the CameraId and
 * TimeOut getters call the Java getters through JNI. Every call goes through the shared _members
 * table, which resolves the Java class and caches method IDs by name and signature. Each getter
 * also has a static connector pair, a handler factory plus an n_ method, so that Java calls to
 * getCameraId or getTimeOut on a managed subclass reach the overriding C# property.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Albetix.Cloudpos.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='AidlScanParam']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/data/AidlScanParam", DoNotGenerateAcw=true)]
	public class AidlScanParam : global::Java.Lang.Object, global::Java.IO.ISerializable {

		[Register ("BACK_CAMERA")]
		public const int BackCamera = 0;

		[Register ("FRONT_CAMERA")]
		public const int FrontCamera = 1;

		[Register ("SCAN_CODE")]
		public const string ScanCode = "scanCode";

		/// <summary>
		/// Lookup table for the Java class; every JNI call here, construction included, resolves
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/data/AidlScanParam", typeof (AidlScanParam));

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
		/// The runtime uses this to wrap a Java object that already exists; transfer decides
		/// whether this wrapper takes over the JNI reference.
		/// </summary>
		protected AidlScanParam (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='AidlScanParam']/constructor[@name='AidlScanParam' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe AidlScanParam (int p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this peer is already bound to a Java object, so no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments are packed on the stack in the order of the (II)V signature: p0 first,
				// then p1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Start allocates the Java object and returns a local reference, and SetHandle
				// must take it over before FinishCreateInstance runs the Java constructor on this
				// peer.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate, created on the first request and reused for every later registration.
		/// </summary>
		static Delegate cb_getCameraId;

		static Delegate GetGetCameraIdHandler ()
		{
			if (cb_getCameraId == null)
				cb_getCameraId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCameraId));
			return cb_getCameraId;
		}

		/// <summary>
		/// Entry point for calls from Java. DoNotTransfer leaves the JNI reference with the caller,
		/// and reading the virtual property lets a C# override supply the answer.
		/// </summary>
		static int n_GetCameraId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<AidlScanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CameraId;
		}

		public virtual unsafe int CameraId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='AidlScanParam']/method[@name='getCameraId' and count(parameter)=0]"
			[Register ("getCameraId", "()I", "GetGetCameraIdHandler")]
			get {
				// The key joins the Java method name and its JNI signature; args are null because
				// getCameraId takes no parameters.
				const string __id = "getCameraId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getTimeOut;

		static Delegate GetGetTimeOutHandler ()
		{
			if (cb_getTimeOut == null)
				cb_getTimeOut = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTimeOut));
			return cb_getTimeOut;
		}

		static int n_GetTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<AidlScanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeOut;
		}

		public virtual unsafe int TimeOut {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.data']/class[@name='AidlScanParam']/method[@name='getTimeOut' and count(parameter)=0]"
			[Register ("getTimeOut", "()I", "GetGetTimeOutHandler")]
			get {
				// Same lookup scheme as CameraId, keyed on getTimeOut with an int return.
				const string __id = "getTimeOut.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}
