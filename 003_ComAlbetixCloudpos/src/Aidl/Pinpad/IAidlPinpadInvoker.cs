/*
 * Connects managed code to a Java object implementing the pinpad AIDL interface, in both
 * directions. On the outgoing path, each instance method looks up its method ID on the object's
 * runtime class on first use and caches it. It then marshals arguments to JNI, invokes the method
 * and converts the result. On the incoming path, Java calls arrive in the static n_ methods, which
 * AidlPinpadStub's Register attributes reach through the Get...Handler methods. Byte arrays are
 * in-out in both directions: they are copied across before the call and copied back after it, so
 * changes made on either side are seen by the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pinpad
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pinpad/AidlPinpad", DoNotGenerateAcw=true)]
	internal class IAidlPinpadInvoker : global::Java.Lang.Object, IAidlPinpad {
		/// <summary>
		/// Peer table built from the interface type name. java_class_ref reads its class for the
		/// Validate check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pinpad/AidlPinpad", typeof (IAidlPinpadInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class of the interface itself, which only Validate uses. The method-ID lookups use
		/// class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete runtime class captured by the constructor, not the interface
			// type.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created by the constructor.
		/// Every cached method ID below is looked up on it. Dispose releases it and sets it to
		/// zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps a raw handle as IAidlPinpad. The transfer value decides whether the caller's
		/// reference is handed over.
		/// </summary>
		public static IAidlPinpad GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlPinpad> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor adopts the handle. A Java object that does not
			// implement the interface causes an InvalidCastException naming both types, instead of
			// becoming a wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.pinpad.AidlPinpad"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference once and zeroes the field, so repeated disposal does
			// not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlPinpadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Turns the short-lived local class reference into a global one and frees the local
			// slot straight away. Only the global reference remains for the object's lifetime.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances. It stays null until the handler method is first asked for the
		/// delegate.
		/// </summary>
		static Delegate cb_algorithDecrypt_IIIarrayB;
#pragma warning disable 0169
		/// <summary>
		/// AidlPinpadStub's Register attribute for algorithDecrypt names this method. Through it
		/// the runtime obtains the delegate that routes Java calls to a managed override.
		/// </summary>
		static Delegate GetAlgorithDecrypt_IIIarrayBHandler ()
		{
			if (cb_algorithDecrypt_IIIarrayB == null)
				cb_algorithDecrypt_IIIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_Z) n_AlgorithDecrypt_IIIarrayB);
			return cb_algorithDecrypt_IIIarrayB;
		}

		/// <summary>
		/// Incoming path: the Java array is copied into a managed array, the managed implementation
		/// may change it, and the copy-back at the end passes those changes to the array the Java
		/// caller holds.
		/// </summary>
		static bool n_AlgorithDecrypt_IIIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the array reference belongs to the JNI frame. It is
			// read here but never released.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.AlgorithDecrypt (p0, p1, p2, p3);
			// The copy-back happens only when a managed array was produced.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_algorithDecrypt_IIIarrayB;
		public unsafe bool AlgorithDecrypt (int p0, int p1, int p2, byte[] p3)
		{
			// The ID is looked up once per wrapper. The signature (III[B)Z means three ints, a
			// byte array, and a boolean result.
			if (id_algorithDecrypt_IIIarrayB == IntPtr.Zero)
				id_algorithDecrypt_IIIarrayB = JNIEnv.GetMethodID (class_ref, "algorithDecrypt", "(III[B)Z");
			// NewArray copies p3 into a new Java array. The Java method works on that copy, not on
			// p3 itself.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// Four JValue slots, one per Java parameter in signature order: p0, p1, p2, then the
			// array reference.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_algorithDecrypt_IIIarrayB, __args);
			// The copy-back has to come before DeleteLocalRef, because once the reference is
			// deleted the Java array can no longer be read. For example, if Java sets the first
			// byte of its copy to 0x00, p3[0] becomes 0x00 here.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		static Delegate cb_algorithmCal_IIIarrayB;
#pragma warning disable 0169
		static Delegate GetAlgorithmCal_IIIarrayBHandler ()
		{
			if (cb_algorithmCal_IIIarrayB == null)
				cb_algorithmCal_IIIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_L) n_AlgorithmCal_IIIarrayB);
			return cb_algorithmCal_IIIarrayB;
		}

		/// <summary>
		/// Same in-out handling of p3 as the boolean variant, except that the result is itself a
		/// managed array. NewArray returns that result to Java as a new local reference.
		/// </summary>
		static IntPtr n_AlgorithmCal_IIIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.AlgorithmCal (p0, p1, p2, p3);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_algorithmCal_IIIarrayB;
		public unsafe byte[] AlgorithmCal (int p0, int p1, int p2, byte[] p3)
		{
			if (id_algorithmCal_IIIarrayB == IntPtr.Zero)
				id_algorithmCal_IIIarrayB = JNIEnv.GetMethodID (class_ref, "algorithmCal", "(III[B)[B");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			// The call result is a Java array reference. TransferLocalRef lets GetArray release it
			// after copying the contents into a managed byte[].
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_algorithmCal_IIIarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		static Delegate cb_confirmGetPin;
#pragma warning disable 0169
		static Delegate GetConfirmGetPinHandler ()
		{
			if (cb_confirmGetPin == null)
				cb_confirmGetPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ConfirmGetPin);
			return cb_confirmGetPin;
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so this callback only resolves the managed peer
		/// and calls through.
		/// </summary>
		static void n_ConfirmGetPin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConfirmGetPin ();
		}
#pragma warning restore 0169

		IntPtr id_confirmGetPin;
		public unsafe void ConfirmGetPin ()
		{
			if (id_confirmGetPin == IntPtr.Zero)
				id_confirmGetPin = JNIEnv.GetMethodID (class_ref, "confirmGetPin", "()V");
			// A void call with no arguments: there is no JValue buffer and nothing to convert or
			// release.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_confirmGetPin);
		}

		static Delegate cb_display_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDisplay_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_display_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_display_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Display_Ljava_lang_String_Ljava_lang_String_);
			return cb_display_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are copied into managed strings. Their references stay with the Java
		/// caller.
		/// </summary>
		static bool n_Display_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Display (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_display_Ljava_lang_String_Ljava_lang_String_;
		public unsafe bool Display (string p0, string p1)
		{
			if (id_display_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_display_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "display", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Each string becomes a Java local reference for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The boolean result is read before the two string references are deleted, so the
			// deletions cannot affect it.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_display_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_encryptByRandomWk_IZarrayBarrayBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetEncryptByRandomWk_IZarrayBarrayBarrayBarrayBHandler ()
		{
			if (cb_encryptByRandomWk_IZarrayBarrayBarrayBarrayB == null)
				cb_encryptByRandomWk_IZarrayBarrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZLLLL_Z) n_EncryptByRandomWk_IZarrayBarrayBarrayBarrayB);
			return cb_encryptByRandomWk_IZarrayBarrayBarrayBarrayB;
		}

		/// <summary>
		/// Four independent in-out arrays, p2 to p5, alongside a plain int and bool. After the
		/// managed call, each non-null array is written back to its own Java array.
		/// </summary>
		static bool n_EncryptByRandomWk_IZarrayBarrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p5 = (byte[]) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.EncryptByRandomWk (p0, p1, p2, p3, p4, p5);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_encryptByRandomWk_IZarrayBarrayBarrayBarrayB;
		public unsafe bool EncryptByRandomWk (int p0, bool p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5)
		{
			if (id_encryptByRandomWk_IZarrayBarrayBarrayBarrayB == IntPtr.Zero)
				id_encryptByRandomWk_IZarrayBarrayBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "encryptByRandomWk", "(IZ[B[B[B[B)Z");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			// Six JValue slots in signature order: the int, the boolean, then the four array
			// references.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (native_p5);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_encryptByRandomWk_IZarrayBarrayBarrayBarrayB, __args);
			// Each array is copied back and released on its own. For example, passing p4 as null
			// skips only the p4 block, while p2, p3 and p5 are still copied back.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
			return __ret;
		}

		static Delegate cb_encryptByTdk_IBarrayBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetEncryptByTdk_IBarrayBarrayBarrayBHandler ()
		{
			if (cb_encryptByTdk_IBarrayBarrayBarrayB == null)
				cb_encryptByTdk_IBarrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIBLLL_I) n_EncryptByTdk_IBarrayBarrayBarrayB);
			return cb_encryptByTdk_IBarrayBarrayBarrayB;
		}

		/// <summary>
		/// The Java byte argument arrives as sbyte. The three arrays follow the same copy-in,
		/// copy-back rule as the other callbacks.
		/// </summary>
		static int n_EncryptByTdk_IBarrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.EncryptByTdk (p0, p1, p2, p3, p4);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_encryptByTdk_IBarrayBarrayBarrayB;
		public unsafe int EncryptByTdk (int p0, sbyte p1, byte[] p2, byte[] p3, byte[] p4)
		{
			if (id_encryptByTdk_IBarrayBarrayBarrayB == IntPtr.Zero)
				id_encryptByTdk_IBarrayBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "encryptByTdk", "(IB[B[B[B)I");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			// The sbyte goes through unchanged as a Java byte. For example, -1 is the bit pattern
			// 0xFF on the Java side.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			// The result is an int, so CallIntMethod is used instead of CallBooleanMethod.
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_encryptByTdk_IBarrayBarrayBarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			return __ret;
		}

		static Delegate cb_getDUKPTKsn;
#pragma warning disable 0169
		static Delegate GetGetDUKPTKsnHandler ()
		{
			if (cb_getDUKPTKsn == null)
				cb_getDUKPTKsn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDUKPTKsn);
			return cb_getDUKPTKsn;
		}

		/// <summary>
		/// Copies the managed result into a new Java array and returns it as a local reference
		/// owned by the Java caller.
		/// </summary>
		static IntPtr n_GetDUKPTKsn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetDUKPTKsn ();
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getDUKPTKsn;
		public unsafe byte[] GetDUKPTKsn ()
		{
			if (id_getDUKPTKsn == IntPtr.Zero)
				id_getDUKPTKsn = JNIEnv.GetMethodID (class_ref, "getDUKPTKsn", "()[B");
			// The signature ()[B returns a byte array. Its local reference is transferred to
			// GetArray, which copies the bytes into the returned managed array.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDUKPTKsn), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_getKeyState_II;
#pragma warning disable 0169
		static Delegate GetGetKeyState_IIHandler ()
		{
			if (cb_getKeyState_II == null)
				cb_getKeyState_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_GetKeyState_II);
			return cb_getKeyState_II;
		}

		/// <summary>
		/// Only primitive arguments and a boolean result, so no conversion or copy-back is needed.
		/// </summary>
		static bool n_GetKeyState_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetKeyState (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getKeyState_II;
		public unsafe bool GetKeyState (int p0, int p1)
		{
			if (id_getKeyState_II == IntPtr.Zero)
				id_getKeyState_II = JNIEnv.GetMethodID (class_ref, "getKeyState", "(II)Z");
			// Two ints travel directly as JValues. No references are created, so nothing needs
			// releasing afterwards.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getKeyState_II, __args);
			return __ret;
		}

		static Delegate cb_getMac_Landroid_os_Bundle_arrayB;
#pragma warning disable 0169
		static Delegate GetGetMac_Landroid_os_Bundle_arrayBHandler ()
		{
			if (cb_getMac_Landroid_os_Bundle_arrayB == null)
				cb_getMac_Landroid_os_Bundle_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetMac_Landroid_os_Bundle_arrayB);
			return cb_getMac_Landroid_os_Bundle_arrayB;
		}

		/// <summary>
		/// The Bundle is wrapped without taking ownership. Only the byte array is written back
		/// after the managed call.
		/// </summary>
		static int n_GetMac_Landroid_os_Bundle_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.GetMac (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getMac_Landroid_os_Bundle_arrayB;
		public unsafe int GetMac (global::Android.OS.Bundle p0, byte[] p1)
		{
			if (id_getMac_Landroid_os_Bundle_arrayB == IntPtr.Zero)
				id_getMac_Landroid_os_Bundle_arrayB = JNIEnv.GetMethodID (class_ref, "getMac", "(Landroid/os/Bundle;[B)I");
			// Only the byte array gets a new Java local reference. The Bundle is passed by its
			// existing handle.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			// A null Bundle is sent as a null reference. Because no new reference was made for it,
			// only native_p1 is deleted afterwards.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMac_Landroid_os_Bundle_arrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_;
#pragma warning disable 0169
		static Delegate GetGetPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_Handler ()
		{
			if (cb_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_ == null)
				cb_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_);
			return cb_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_;
		}

		/// <summary>
		/// The listener handle is wrapped as IGetPinListener, so the managed implementation can
		/// call back through it. Nothing is returned to Java.
		/// </summary>
		static void n_GetPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetPin (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_;
		public unsafe void GetPin (global::Android.OS.Bundle p0, global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener p1)
		{
			if (id_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_ == IntPtr.Zero)
				id_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_ = JNIEnv.GetMethodID (class_ref, "getPin", "(Landroid/os/Bundle;Lcom/albetix/cloudpos/aidl/pinpad/GetPinListener;)V");
			// Both arguments are passed by their existing handles, or as zero when null. No new
			// references are created, so none are deleted after the call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_, __args);
		}

		static Delegate cb_getRandom;
#pragma warning disable 0169
		static Delegate GetGetRandomHandler ()
		{
			if (cb_getRandom == null)
				cb_getRandom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRandom);
			return cb_getRandom;
		}

		/// <summary>
		/// Returns the managed array to Java as a new local array reference.
		/// </summary>
		static IntPtr n_GetRandom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetRandom ();
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getRandom;
		public unsafe byte[] GetRandom ()
		{
			if (id_getRandom == IntPtr.Zero)
				id_getRandom = JNIEnv.GetMethodID (class_ref, "getRandom", "()[B");
			// The signature ()[B returns a byte array. The returned reference is released by
			// GetArray once its contents have been copied.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRandom), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_loadDuKPTkey_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetLoadDuKPTkey_arrayBarrayBHandler ()
		{
			if (cb_loadDuKPTkey_arrayBarrayB == null)
				cb_loadDuKPTkey_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_LoadDuKPTkey_arrayBarrayB);
			return cb_loadDuKPTkey_arrayBarrayB;
		}

		/// <summary>
		/// Both arguments are byte arrays, and each one is written back to Java separately after
		/// the managed call.
		/// </summary>
		static bool n_LoadDuKPTkey_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.LoadDuKPTkey (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadDuKPTkey_arrayBarrayB;
		public unsafe bool LoadDuKPTkey (byte[] p0, byte[] p1)
		{
			if (id_loadDuKPTkey_arrayBarrayB == IntPtr.Zero)
				id_loadDuKPTkey_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "loadDuKPTkey", "([B[B)Z");
			// Two array copies are created before the call. Each is copied back to p0 or p1 and
			// deleted afterwards if the matching managed array is non-null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_loadDuKPTkey_arrayBarrayB, __args);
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

		static Delegate cb_loadEncryptMainkey_IIarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetLoadEncryptMainkey_IIarrayBarrayBHandler ()
		{
			if (cb_loadEncryptMainkey_IIarrayBarrayB == null)
				cb_loadEncryptMainkey_IIarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILL_Z) n_LoadEncryptMainkey_IIarrayBarrayB);
			return cb_loadEncryptMainkey_IIarrayBarrayB;
		}

		/// <summary>
		/// Two leading ints are passed through unchanged. The two arrays are copied in and copied
		/// back.
		/// </summary>
		static bool n_LoadEncryptMainkey_IIarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.LoadEncryptMainkey (p0, p1, p2, p3);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadEncryptMainkey_IIarrayBarrayB;
		public unsafe bool LoadEncryptMainkey (int p0, int p1, byte[] p2, byte[] p3)
		{
			if (id_loadEncryptMainkey_IIarrayBarrayB == IntPtr.Zero)
				id_loadEncryptMainkey_IIarrayBarrayB = JNIEnv.GetMethodID (class_ref, "loadEncryptMainkey", "(II[B[B)Z");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_loadEncryptMainkey_IIarrayBarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		static Delegate cb_loadMainkey_IarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetLoadMainkey_IarrayBarrayBHandler ()
		{
			if (cb_loadMainkey_IarrayBarrayB == null)
				cb_loadMainkey_IarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_Z) n_LoadMainkey_IarrayBarrayB);
			return cb_loadMainkey_IarrayBarrayB;
		}

		/// <summary>
		/// One int and two byte arrays. Both arrays are written back to Java after the managed call
		/// returns.
		/// </summary>
		static bool n_LoadMainkey_IarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.LoadMainkey (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadMainkey_IarrayBarrayB;
		public unsafe bool LoadMainkey (int p0, byte[] p1, byte[] p2)
		{
			if (id_loadMainkey_IarrayBarrayB == IntPtr.Zero)
				id_loadMainkey_IarrayBarrayB = JNIEnv.GetMethodID (class_ref, "loadMainkey", "(I[B[B)Z");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_loadMainkey_IarrayBarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		static Delegate cb_loadTEK_IarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetLoadTEK_IarrayBarrayBHandler ()
		{
			if (cb_loadTEK_IarrayBarrayB == null)
				cb_loadTEK_IarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_Z) n_LoadTEK_IarrayBarrayB);
			return cb_loadTEK_IarrayBarrayB;
		}

		/// <summary>
		/// Same argument shape as n_LoadMainkey_IarrayBarrayB, but dispatched to LoadTEK. The two
		/// arrays are copied back independently.
		/// </summary>
		static bool n_LoadTEK_IarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.LoadTEK (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadTEK_IarrayBarrayB;
		public unsafe bool LoadTEK (int p0, byte[] p1, byte[] p2)
		{
			if (id_loadTEK_IarrayBarrayB == IntPtr.Zero)
				id_loadTEK_IarrayBarrayB = JNIEnv.GetMethodID (class_ref, "loadTEK", "(I[B[B)Z");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_loadTEK_IarrayBarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		static Delegate cb_loadTWK_IIIarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetLoadTWK_IIIarrayBarrayBHandler ()
		{
			if (cb_loadTWK_IIIarrayBarrayB == null)
				cb_loadTWK_IIIarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_Z) n_LoadTWK_IIIarrayBarrayB);
			return cb_loadTWK_IIIarrayBarrayB;
		}

		/// <summary>
		/// Three ints and two arrays. The arrays are written back after the managed LoadTWK
		/// returns.
		/// </summary>
		static bool n_LoadTWK_IIIarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.LoadTWK (p0, p1, p2, p3, p4);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadTWK_IIIarrayBarrayB;
		public unsafe bool LoadTWK (int p0, int p1, int p2, byte[] p3, byte[] p4)
		{
			if (id_loadTWK_IIIarrayBarrayB == IntPtr.Zero)
				id_loadTWK_IIIarrayBarrayB = JNIEnv.GetMethodID (class_ref, "loadTWK", "(III[B[B)Z");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			// Five JValue slots in (III[B[B)Z order: the three ints, then the two array
			// references.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_loadTWK_IIIarrayBarrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			return __ret;
		}

		static Delegate cb_loadWorkKey_IIIarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetLoadWorkKey_IIIarrayBarrayBHandler ()
		{
			if (cb_loadWorkKey_IIIarrayBarrayB == null)
				cb_loadWorkKey_IIIarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_Z) n_LoadWorkKey_IIIarrayBarrayB);
			return cb_loadWorkKey_IIIarrayBarrayB;
		}

		/// <summary>
		/// Same argument shape as the loadTWK callback, but dispatched to LoadWorkKey.
		/// </summary>
		static bool n_LoadWorkKey_IIIarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.LoadWorkKey (p0, p1, p2, p3, p4);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadWorkKey_IIIarrayBarrayB;
		public unsafe bool LoadWorkKey (int p0, int p1, int p2, byte[] p3, byte[] p4)
		{
			if (id_loadWorkKey_IIIarrayBarrayB == IntPtr.Zero)
				id_loadWorkKey_IIIarrayBarrayB = JNIEnv.GetMethodID (class_ref, "loadWorkKey", "(III[B[B)Z");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_loadWorkKey_IIIarrayBarrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			return __ret;
		}

		static Delegate cb_setPinKeyboardMode_I;
#pragma warning disable 0169
		static Delegate GetSetPinKeyboardMode_IHandler ()
		{
			if (cb_setPinKeyboardMode_I == null)
				cb_setPinKeyboardMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetPinKeyboardMode_I);
			return cb_setPinKeyboardMode_I;
		}

		/// <summary>
		/// A single int in and a boolean out, with no references to manage.
		/// </summary>
		static bool n_SetPinKeyboardMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPinKeyboardMode (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setPinKeyboardMode_I;
		public unsafe bool SetPinKeyboardMode (int p0)
		{
			if (id_setPinKeyboardMode_I == IntPtr.Zero)
				id_setPinKeyboardMode_I = JNIEnv.GetMethodID (class_ref, "setPinKeyboardMode", "(I)Z");
			// One JValue slot holds the int mode value.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setPinKeyboardMode_I, __args);
			return __ret;
		}

		static Delegate cb_stopGetPin;
#pragma warning disable 0169
		static Delegate GetStopGetPinHandler ()
		{
			if (cb_stopGetPin == null)
				cb_stopGetPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopGetPin);
			return cb_stopGetPin;
		}

		/// <summary>
		/// Takes no arguments and returns nothing; the callback only resolves the peer and calls
		/// through.
		/// </summary>
		static void n_StopGetPin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopGetPin ();
		}
#pragma warning restore 0169

		IntPtr id_stopGetPin;
		public unsafe void StopGetPin ()
		{
			if (id_stopGetPin == IntPtr.Zero)
				id_stopGetPin = JNIEnv.GetMethodID (class_ref, "stopGetPin", "()V");
			// A void call with no arguments and nothing to release.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopGetPin);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Returns the managed implementation's binder to Java as a new local reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The returned binder's local reference is given to the wrapper through
			// TransferLocalRef.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
