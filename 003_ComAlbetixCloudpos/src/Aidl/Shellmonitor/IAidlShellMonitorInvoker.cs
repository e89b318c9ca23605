/*
 * Lets managed code call a Java object that implements the shell-monitor AIDL interface, and lets
 * Java call a managed implementation through static n_ callbacks. Those callbacks' delegates are
 * cached by the Get…Handler methods named in AidlShellMonitorStub's Register attributes. The
 * constructor takes a global reference to the object's class, and each outgoing method looks up
 * its method ID against it on first use. Outgoing strings become Java strings whose local
 * references are deleted right after the call. Outgoing byte arrays are copied to Java and copied
 * back afterwards, so buffers changed by the Java side are seen by the caller. Incoming arrays are
 * copied back the other way after the managed method returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Shellmonitor
{
	/// <summary>
	/// Wraps only existing Java objects. The constructor's Validate call makes sure each one is an
	/// instance of the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor", DoNotGenerateAcw=true)]
	internal class IAidlShellMonitorInvoker : global::Java.Lang.Object, IAidlShellMonitor {
		/// <summary>
		/// Metadata for the interface type; java_class_ref reads the interface class from it for
		/// the type check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor", typeof (IAidlShellMonitorInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the wrapped instance's own class, so lookups resolve where the methods are
		/// actually implemented.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this wrapper from construction until Dispose; all method ID
		/// lookups go through it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reuses or creates the managed peer for handle. transfer decides who owns the JNI
		/// reference afterwards.
		/// </summary>
		public static IAidlShellMonitor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlShellMonitor> (handle, transfer);
		}

		/// <summary>
		/// A handle whose class is not an instance of the interface throws before anything is
		/// wrapped, and the actual class name is reported in the message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.shellmonitor.AidlShellMonitor"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted first and then zeroed, so a repeated Dispose does
		/// not delete it twice; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor receives the handle only after Validate accepts it, and only then
		/// is the runtime class looked up from it.
		/// </summary>
		public IAidlShellMonitorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global for later method lookups, and the local one
			// is dropped before the constructor returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache shared by all instances. The n_ callbacks are static and find their managed
		/// object from native__this, so one delegate serves every object.
		/// </summary>
		static Delegate cb_canRecovery;
#pragma warning disable 0169
		static Delegate GetCanRecoveryHandler ()
		{
			if (cb_canRecovery == null)
				cb_canRecovery = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanRecovery);
			return cb_canRecovery;
		}

		/// <summary>
		/// Java-to-managed path for canRecovery. The Java caller keeps ownership of native__this,
		/// and the boolean result is returned directly.
		/// </summary>
		static bool n_CanRecovery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanRecovery ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call, then reused for the life of this instance.
		/// </summary>
		IntPtr id_canRecovery;
		public unsafe bool CanRecovery ()
		{
			if (id_canRecovery == IntPtr.Zero)
				id_canRecovery = JNIEnv.GetMethodID (class_ref, "canRecovery", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_canRecovery);
			return __ret;
		}

		static Delegate cb_executeCmd_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExecuteCmd_Ljava_lang_String_Handler ()
		{
			if (cb_executeCmd_Ljava_lang_String_ == null)
				cb_executeCmd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ExecuteCmd_Ljava_lang_String_);
			return cb_executeCmd_Ljava_lang_String_;
		}

		static bool n_ExecuteCmd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the Java string without taking over the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ExecuteCmd (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_executeCmd_Ljava_lang_String_;
		public unsafe bool ExecuteCmd (string p0)
		{
			if (id_executeCmd_Ljava_lang_String_ == IntPtr.Zero)
				id_executeCmd_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "executeCmd", "(Ljava/lang/String;)Z");
			// NewString creates a Java string held by a local reference. The reference is deleted
			// right after the call so that such references don't pile up in the current JNI frame
			// over repeated calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_executeCmd_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExecuteRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_ExecuteRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_ExecuteRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ExecuteRootCMD (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe bool ExecuteRootCMD (string p0, string p1, string p2)
		{
			if (id_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "executeRootCMD", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			// The three Java strings are created in parameter order to fill the (String, String,
			// String) signature, and each local reference is deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_executeRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static Delegate cb_getHardwareSNCiphertext_arrayB;
#pragma warning disable 0169
		static Delegate GetGetHardwareSNCiphertext_arrayBHandler ()
		{
			if (cb_getHardwareSNCiphertext_arrayB == null)
				cb_getHardwareSNCiphertext_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetHardwareSNCiphertext_arrayB);
			return cb_getHardwareSNCiphertext_arrayB;
		}

		static IntPtr n_GetHardwareSNCiphertext_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java array is copied into a managed array that the managed method may
			// modify.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetHardwareSNCiphertext (p0);
			// Managed changes to p0 are written back into the caller's Java array before the
			// result is copied into a new Java array and returned.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getHardwareSNCiphertext_arrayB;
		public unsafe byte[] GetHardwareSNCiphertext (byte[] p0)
		{
			if (id_getHardwareSNCiphertext_arrayB == IntPtr.Zero)
				id_getHardwareSNCiphertext_arrayB = JNIEnv.GetMethodID (class_ref, "getHardwareSNCiphertext", "([B)[B");
			// p0 is copied into a new Java array before the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// GetArray takes over the result's local reference and copies the bytes into a new
			// managed array.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHardwareSNCiphertext_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The Java array is copied back into p0, so any in-place change made by the Java side
			// is visible to the caller. The local reference is deleted afterwards.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_getRootAuth_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetRootAuth_Ljava_lang_String_Handler ()
		{
			if (cb_getRootAuth_Ljava_lang_String_ == null)
				cb_getRootAuth_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRootAuth_Ljava_lang_String_);
			return cb_getRootAuth_Ljava_lang_String_;
		}

		static IntPtr n_GetRootAuth_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetRootAuth (p0);
			// The managed byte array is copied into a new Java array whose local reference goes
			// back to the caller.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getRootAuth_Ljava_lang_String_;
		public unsafe byte[] GetRootAuth (string p0)
		{
			if (id_getRootAuth_Ljava_lang_String_ == IntPtr.Zero)
				id_getRootAuth_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getRootAuth", "(Ljava/lang/String;)[B");
			// String argument in, byte array out: the argument's local reference is deleted after
			// the call, and GetArray takes over the result's.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRootAuth_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getSM4Ncryption_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetGetSM4Ncryption_arrayBarrayBHandler ()
		{
			if (cb_getSM4Ncryption_arrayBarrayB == null)
				cb_getSM4Ncryption_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSM4Ncryption_arrayBarrayB);
			return cb_getSM4Ncryption_arrayBarrayB;
		}

		static IntPtr n_GetSM4Ncryption_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both Java arrays are copied into managed arrays in argument order without taking
			// over the caller's references.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetSM4Ncryption (p0, p1);
			// Each non-null array is written back after the call, so managed edits to either
			// argument reach the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSM4Ncryption_arrayBarrayB;
		public unsafe byte[] GetSM4Ncryption (byte[] p0, byte[] p1)
		{
			if (id_getSM4Ncryption_arrayBarrayB == IntPtr.Zero)
				id_getSM4Ncryption_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "getSM4Ncryption", "([B[B)[B");
			// Both arguments are copied into new Java arrays, p0 first, matching the ([B[B)
			// signature.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSM4Ncryption_arrayBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Each argument array is copied back and its local reference deleted independently, so
			// a null p0 does not affect the handling of p1.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_recovery;
#pragma warning disable 0169
		static Delegate GetRecoveryHandler ()
		{
			if (cb_recovery == null)
				cb_recovery = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Recovery);
			return cb_recovery;
		}

		/// <summary>
		/// Java-to-managed path for a void method: nothing is marshalled back.
		/// </summary>
		static void n_Recovery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Recovery ();
		}
#pragma warning restore 0169

		IntPtr id_recovery;
		public unsafe void Recovery ()
		{
			if (id_recovery == IntPtr.Zero)
				id_recovery = JNIEnv.GetMethodID (class_ref, "recovery", "()V");
			// CallVoidMethod, because recovery has the ()V signature.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_recovery);
		}

		static Delegate cb_getHardwareSNPlaintext;
#pragma warning disable 0169
		static Delegate GetGetHardwareSNPlaintextHandler ()
		{
			if (cb_getHardwareSNPlaintext == null)
				cb_getHardwareSNPlaintext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHardwareSNPlaintext);
			return cb_getHardwareSNPlaintext;
		}

		static IntPtr n_GetHardwareSNPlaintext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.HardwareSNPlaintext;
			// The managed property value is turned into a new Java string, and that local
			// reference is the return value to Java.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the Java getter behind HardwareSNPlaintext, cached like the others.
		/// </summary>
		IntPtr id_getHardwareSNPlaintext;
		public unsafe string HardwareSNPlaintext {
			get {
				if (id_getHardwareSNPlaintext == IntPtr.Zero)
					id_getHardwareSNPlaintext = JNIEnv.GetMethodID (class_ref, "getHardwareSNPlaintext", "()Ljava/lang/String;");
				// GetString takes over the returned local reference and copies it into a managed
				// string.
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHardwareSNPlaintext), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// ToLocalJniHandle returns a local reference to the binder's Java object to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// GetObject takes over the returned local reference and yields the managed IBinder.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
