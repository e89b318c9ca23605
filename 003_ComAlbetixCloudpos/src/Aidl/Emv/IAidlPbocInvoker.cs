/*
 * Wraps a Java object that implements the EMV kernel interface so managed code can drive it, and
 * routes calls made from Java into the managed peer of that interface. Each public member resolves
 * its JNI method ID once against class_ref and turns strings and arrays into new Java local
 * references. It then invokes the Java method, copies arrays back and frees those references.
 * Calls made from Java land in static n_ methods, which find the managed peer, convert arguments
 * without taking ownership, call the member, copy arrays back and convert the result. The
 * constructor must run first to capture class_ref, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	/// <summary>
	/// Ties this type to the Java interface by name. DoNotGenerateAcw means no Java wrapper class
	/// is produced, because instances only ever wrap existing Java objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/emv/AidlPboc", DoNotGenerateAcw=true)]
	internal class IAidlPbocInvoker : global::Java.Lang.Object, IAidlPboc {
		/// <summary>
		/// Shared peer-member table keyed by the interface name. JniPeerMembers, java_class_ref and
		/// ThresholdType all come from it, so it must agree with the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/AidlPboc", typeof (IAidlPbocInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Interface class used only by Validate's instance test. It is kept apart from class_ref,
		/// which is the concrete runtime class used for method lookups.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the runtime class captured in the constructor, so base-class member lookups run
		/// against the concrete Java class rather than the interface.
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
		/// Global reference owned by this invoker. It is zero before the constructor body runs and
		/// after Dispose, and every GetMethodID call below needs it to be set.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static factory that returns the managed peer for a handle. The transfer flag decides
		/// whether the handle's reference is consumed or left with the caller.
		/// </summary>
		public static IAidlPboc GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlPboc> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base-constructor argument, so a handle to an object that does not
		/// implement the interface fails before any peer is set up. The InvalidCastException
		/// message gives the actual Java class name of the object.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.emv.AidlPboc"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference once and then defers to the base. Zeroing class_ref
		/// means a repeated Dispose finds nothing to delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlPbocInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference returned here is local to the current JNI frame. The next two
			// lines promote it to a global reference and free the local one, so the class stays
			// usable across later calls without growing the local table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache shared by all instances. A live field keeps the delegate from
		/// being collected while native code can still call it.
		/// </summary>
		static Delegate cb_getAIDSize;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapping delegate on first use and reuses it afterwards. JNINativeWrapper
		/// lets a managed exception in n_GetAIDSize surface on the Java side.
		/// </summary>
		static Delegate GetGetAIDSizeHandler ()
		{
			if (cb_getAIDSize == null)
				cb_getAIDSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAIDSize);
			return cb_getAIDSize;
		}

		/// <summary>
		/// Java-to-managed path for the getter. It looks up the peer for native__this without
		/// taking ownership and returns the property's int directly, because JNI passes ints by
		/// value.
		/// </summary>
		static int n_GetAIDSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AIDSize;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, where zero means unresolved. It is set on the first read of AIDSize
		/// and reused for every later read on this instance.
		/// </summary>
		IntPtr id_getAIDSize;
		public unsafe int AIDSize {
			get {
				if (id_getAIDSize == IntPtr.Zero)
					id_getAIDSize = JNIEnv.GetMethodID (class_ref, "getAIDSize", "()I");
				// CallIntMethod returns the Java int unchanged; no reference is created, so
				// nothing needs freeing.
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getAIDSize);
				return __ret;
			}
		}

		static Delegate cb_getRIDSize;
#pragma warning disable 0169
		static Delegate GetGetRIDSizeHandler ()
		{
			if (cb_getRIDSize == null)
				cb_getRIDSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRIDSize);
			return cb_getRIDSize;
		}

		/// <summary>
		/// Same shape as n_GetAIDSize, but it reads RIDSize from the managed peer.
		/// </summary>
		static int n_GetRIDSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.RIDSize;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getRIDSize;
		/// <summary>
		/// Resolves getRIDSize once per instance, then returns whatever int the Java side reports
		/// on each read; the value is not cached.
		/// </summary>
		public unsafe int RIDSize {
			get {
				if (id_getRIDSize == IntPtr.Zero)
					id_getRIDSize = JNIEnv.GetMethodID (class_ref, "getRIDSize", "()I");
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getRIDSize);
				return __ret;
			}
		}

		static Delegate cb_abortPBOC;
#pragma warning disable 0169
		static Delegate GetAbortPBOCHandler ()
		{
			if (cb_abortPBOC == null)
				cb_abortPBOC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AbortPBOC);
			return cb_abortPBOC;
		}

		/// <summary>
		/// Forwards a Java call with no arguments and no result to the managed peer's AbortPBOC.
		/// </summary>
		static void n_AbortPBOC (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AbortPBOC ();
		}
#pragma warning restore 0169

		IntPtr id_abortPBOC;
		/// <summary>
		/// Takes no arguments, so CallVoidMethod is used without an argument array.
		/// </summary>
		public unsafe void AbortPBOC ()
		{
			if (id_abortPBOC == IntPtr.Zero)
				id_abortPBOC = JNIEnv.GetMethodID (class_ref, "abortPBOC", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_abortPBOC);
		}

		static Delegate cb_cancelCheckCard;
#pragma warning disable 0169
		static Delegate GetCancelCheckCardHandler ()
		{
			if (cb_cancelCheckCard == null)
				cb_cancelCheckCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelCheckCard);
			return cb_cancelCheckCard;
		}

		/// <summary>
		/// Forwards a Java-originated cancelCheckCard to the managed peer. The reference to
		/// native__this stays with the JNI frame.
		/// </summary>
		static void n_CancelCheckCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelCheckCard ();
		}
#pragma warning restore 0169

		IntPtr id_cancelCheckCard;
		/// <summary>
		/// Resolves cancelCheckCard on first call and invokes it with no arguments. Nothing is
		/// returned and nothing needs releasing.
		/// </summary>
		public unsafe void CancelCheckCard ()
		{
			if (id_cancelCheckCard == IntPtr.Zero)
				id_cancelCheckCard = JNIEnv.GetMethodID (class_ref, "cancelCheckCard", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cancelCheckCard);
		}

		static Delegate cb_cancelCheckCardWithEncryptedTDK;
#pragma warning disable 0169
		static Delegate GetCancelCheckCardWithEncryptedTDKHandler ()
		{
			if (cb_cancelCheckCardWithEncryptedTDK == null)
				cb_cancelCheckCardWithEncryptedTDK = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelCheckCardWithEncryptedTDK);
			return cb_cancelCheckCardWithEncryptedTDK;
		}

		/// <summary>
		/// Forwards the encrypted-TDK variant of cancellation to the managed peer unchanged.
		/// </summary>
		static void n_CancelCheckCardWithEncryptedTDK (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelCheckCardWithEncryptedTDK ();
		}
#pragma warning restore 0169

		IntPtr id_cancelCheckCardWithEncryptedTDK;
		/// <summary>
		/// Kept separate from CancelCheckCard because it targets a distinct Java method name with
		/// its own cached ID.
		/// </summary>
		public unsafe void CancelCheckCardWithEncryptedTDK ()
		{
			if (id_cancelCheckCardWithEncryptedTDK == IntPtr.Zero)
				id_cancelCheckCardWithEncryptedTDK = JNIEnv.GetMethodID (class_ref, "cancelCheckCardWithEncryptedTDK", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cancelCheckCardWithEncryptedTDK);
		}

		static Delegate cb_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_;
#pragma warning disable 0169
		static Delegate GetCheckCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_Handler ()
		{
			if (cb_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ == null)
				cb_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZZIL_V) n_CheckCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_);
			return cb_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_;
		}

		/// <summary>
		/// Converts the listener handle into its managed peer without taking ownership, and a zero
		/// handle gives a null listener. The three bools and the int pass through as JNI primitives
		/// in their original order.
		/// </summary>
		static void n_CheckCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2, int p3, IntPtr native_p4)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener p4 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.CheckCard (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_;
		/// <summary>
		/// Forwards a card check to Java with three flags, an int and a listener that receives the
		/// outcome.
		/// </summary>
		public unsafe void CheckCard (bool p0, bool p1, bool p2, int p3, global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener p4)
		{
			if (id_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ == IntPtr.Zero)
				id_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ = JNIEnv.GetMethodID (class_ref, "checkCard", "(ZZZILcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;)V");
			// The slot order must match the signature (ZZZIL…)V exactly: three booleans, one int,
			// then the listener object. Reordering the slots would make Java read the values as
			// the wrong types.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// A null listener is sent as a zero handle and reaches Java as null; otherwise the
			// existing peer handle is passed with no new reference.
			__args [4] = new JValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_checkCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_, __args);
		}

		static Delegate cb_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_;
#pragma warning disable 0169
		static Delegate GetCheckCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_Handler ()
		{
			if (cb_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ == null)
				cb_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZZZIL_V) n_CheckCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_);
			return cb_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_;
		}

		/// <summary>
		/// The byte array is copied into a fresh managed array before the call. Whatever the
		/// managed implementation writes into p1 is copied back into the Java array afterwards, so
		/// the Java caller sees the changes.
		/// </summary>
		static void n_CheckCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2, bool p3, bool p4, int p5, IntPtr native_p6)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener p6 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener> (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.CheckCardWithEncryptedTDK (p0, p1, p2, p3, p4, p5, p6);
			// Copies back only when conversion produced an array. A null Java array gives a null
			// p1, and then there is nothing to copy.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_;
		/// <summary>
		/// Sends an int, a byte buffer, three flags, a second int and a listener to Java, and
		/// treats the buffer as in/out.
		/// </summary>
		public unsafe void CheckCardWithEncryptedTDK (int p0, byte[] p1, bool p2, bool p3, bool p4, int p5, global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListener p6)
		{
			if (id_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ == IntPtr.Zero)
				id_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_ = JNIEnv.GetMethodID (class_ref, "checkCardWithEncryptedTDK", "(I[BZZZILcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;)V");
			// Creates a new Java byte array holding a copy of p1. For example, a 16-byte p1 gives
			// a 16-element Java array, and after the call all 16 bytes are copied back into p1.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			// The listener is passed by its existing handle, or as zero when null, in the seventh
			// slot to match the final L in the signature.
			__args [6] = new JValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_checkCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_, __args);
			// Copying back must come before DeleteLocalRef, because the copy reads through
			// native_p1. Both steps are skipped when p1 is null, since no array was created for
			// it.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_clearKernelICTransLog;
#pragma warning disable 0169
		static Delegate GetClearKernelICTransLogHandler ()
		{
			if (cb_clearKernelICTransLog == null)
				cb_clearKernelICTransLog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ClearKernelICTransLog);
			return cb_clearKernelICTransLog;
		}

		/// <summary>
		/// Returns the managed peer's bool straight to Java; JNI booleans need no conversion.
		/// </summary>
		static bool n_ClearKernelICTransLog (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ClearKernelICTransLog ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_clearKernelICTransLog;
		/// <summary>
		/// Resolves clearKernelICTransLog on first call and returns the Java boolean result
		/// unchanged.
		/// </summary>
		public unsafe bool ClearKernelICTransLog ()
		{
			if (id_clearKernelICTransLog == IntPtr.Zero)
				id_clearKernelICTransLog = JNIEnv.GetMethodID (class_ref, "clearKernelICTransLog", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_clearKernelICTransLog);
			return __ret;
		}

		static Delegate cb_endPBOC;
#pragma warning disable 0169
		static Delegate GetEndPBOCHandler ()
		{
			if (cb_endPBOC == null)
				cb_endPBOC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EndPBOC);
			return cb_endPBOC;
		}

		/// <summary>
		/// Forwards endPBOC from Java to the managed peer.
		/// </summary>
		static void n_EndPBOC (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndPBOC ();
		}
#pragma warning restore 0169

		IntPtr id_endPBOC;
		/// <summary>
		/// Invokes endPBOC with no arguments through the cached method ID.
		/// </summary>
		public unsafe void EndPBOC ()
		{
			if (id_endPBOC == IntPtr.Zero)
				id_endPBOC = JNIEnv.GetMethodID (class_ref, "endPBOC", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_endPBOC);
		}

		static Delegate cb_importAidSelectRes_I;
#pragma warning disable 0169
		static Delegate GetImportAidSelectRes_IHandler ()
		{
			if (cb_importAidSelectRes_I == null)
				cb_importAidSelectRes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ImportAidSelectRes_I);
			return cb_importAidSelectRes_I;
		}

		/// <summary>
		/// Passes the int selection result to the managed peer and returns its bool.
		/// </summary>
		static bool n_ImportAidSelectRes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportAidSelectRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importAidSelectRes_I;
		/// <summary>
		/// A single int argument goes in one stack JValue, and the Java boolean result is returned
		/// as is.
		/// </summary>
		public unsafe bool ImportAidSelectRes (int p0)
		{
			if (id_importAidSelectRes_I == IntPtr.Zero)
				id_importAidSelectRes_I = JNIEnv.GetMethodID (class_ref, "importAidSelectRes", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importAidSelectRes_I, __args);
			return __ret;
		}

		static Delegate cb_importAmount_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetImportAmount_Ljava_lang_String_Handler ()
		{
			if (cb_importAmount_Ljava_lang_String_ == null)
				cb_importAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ImportAmount_Ljava_lang_String_);
			return cb_importAmount_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString with DoNotTransfer copies the Java string into a managed string and leaves the
		/// reference with the Java caller. A zero native_p0 gives a null string.
		/// </summary>
		static bool n_ImportAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportAmount (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importAmount_Ljava_lang_String_;
		/// <summary>
		/// NewString creates a Java local reference for the amount string. It is freed right after
		/// the call, so repeated calls do not build up local references.
		/// </summary>
		public unsafe bool ImportAmount (string p0)
		{
			if (id_importAmount_Ljava_lang_String_ == IntPtr.Zero)
				id_importAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "importAmount", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importAmount_Ljava_lang_String_, __args);
			// Deleted after CallBooleanMethod returns, because Java reads the string during the
			// call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_importConfirmCardInfoRes_Z;
#pragma warning disable 0169
		static Delegate GetImportConfirmCardInfoRes_ZHandler ()
		{
			if (cb_importConfirmCardInfoRes_Z == null)
				cb_importConfirmCardInfoRes_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_ImportConfirmCardInfoRes_Z);
			return cb_importConfirmCardInfoRes_Z;
		}

		/// <summary>
		/// Passes the confirmation flag through to the managed peer and returns its bool.
		/// </summary>
		static bool n_ImportConfirmCardInfoRes_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportConfirmCardInfoRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importConfirmCardInfoRes_Z;
		/// <summary>
		/// Sends one boolean and returns the Java boolean result. No references are created.
		/// </summary>
		public unsafe bool ImportConfirmCardInfoRes (bool p0)
		{
			if (id_importConfirmCardInfoRes_Z == IntPtr.Zero)
				id_importConfirmCardInfoRes_Z = JNIEnv.GetMethodID (class_ref, "importConfirmCardInfoRes", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importConfirmCardInfoRes_Z, __args);
			return __ret;
		}

		static Delegate cb_importECashTipConfirmRes_Z;
#pragma warning disable 0169
		static Delegate GetImportECashTipConfirmRes_ZHandler ()
		{
			if (cb_importECashTipConfirmRes_Z == null)
				cb_importECashTipConfirmRes_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_ImportECashTipConfirmRes_Z);
			return cb_importECashTipConfirmRes_Z;
		}

		/// <summary>
		/// Same pattern as n_ImportConfirmCardInfoRes_Z, but for the e-cash tip confirmation.
		/// </summary>
		static bool n_ImportECashTipConfirmRes_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportECashTipConfirmRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importECashTipConfirmRes_Z;
		/// <summary>
		/// Sends one flag and returns the Java boolean result unchanged.
		/// </summary>
		public unsafe bool ImportECashTipConfirmRes (bool p0)
		{
			if (id_importECashTipConfirmRes_Z == IntPtr.Zero)
				id_importECashTipConfirmRes_Z = JNIEnv.GetMethodID (class_ref, "importECashTipConfirmRes", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importECashTipConfirmRes_Z, __args);
			return __ret;
		}

		static Delegate cb_importMsgConfirmRes_Z;
#pragma warning disable 0169
		static Delegate GetImportMsgConfirmRes_ZHandler ()
		{
			if (cb_importMsgConfirmRes_Z == null)
				cb_importMsgConfirmRes_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_ImportMsgConfirmRes_Z);
			return cb_importMsgConfirmRes_Z;
		}

		/// <summary>
		/// Forwards the message confirmation flag to the managed peer and returns its answer.
		/// </summary>
		static bool n_ImportMsgConfirmRes_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportMsgConfirmRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importMsgConfirmRes_Z;
		/// <summary>
		/// Single boolean in, boolean out, through the cached importMsgConfirmRes ID.
		/// </summary>
		public unsafe bool ImportMsgConfirmRes (bool p0)
		{
			if (id_importMsgConfirmRes_Z == IntPtr.Zero)
				id_importMsgConfirmRes_Z = JNIEnv.GetMethodID (class_ref, "importMsgConfirmRes", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importMsgConfirmRes_Z, __args);
			return __ret;
		}

		static Delegate cb_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetImportOnlineResp_ZLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_ == null)
				cb_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_Z) n_ImportOnlineResp_ZLjava_lang_String_Ljava_lang_String_);
			return cb_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both string handles into managed strings without taking ownership. The flag
		/// passes through and the peer's bool is returned.
		/// </summary>
		static bool n_ImportOnlineResp_ZLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportOnlineResp (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Sends a flag and two strings in the order the signature
		/// (ZLjava/lang/String;Ljava/lang/String;)Z requires.
		/// </summary>
		public unsafe bool ImportOnlineResp (bool p0, string p1, string p2)
		{
			if (id_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "importOnlineResp", "(ZLjava/lang/String;Ljava/lang/String;)Z");
			// Both Java strings are created before the argument array is filled, so each slot
			// holds a live reference during the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importOnlineResp_ZLjava_lang_String_Ljava_lang_String_, __args);
			// Both local references are freed after the call, whatever the result is.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static Delegate cb_importPin_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetImportPin_Ljava_lang_String_Handler ()
		{
			if (cb_importPin_Ljava_lang_String_ == null)
				cb_importPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ImportPin_Ljava_lang_String_);
			return cb_importPin_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string and returns the peer's bool to Java.
		/// </summary>
		static bool n_ImportPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportPin (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importPin_Ljava_lang_String_;
		/// <summary>
		/// Creates a Java string for the argument, passes it, then deletes that local reference
		/// before returning the result.
		/// </summary>
		public unsafe bool ImportPin (string p0)
		{
			if (id_importPin_Ljava_lang_String_ == IntPtr.Zero)
				id_importPin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "importPin", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importPin_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_importUserAuthRes_Z;
#pragma warning disable 0169
		static Delegate GetImportUserAuthRes_ZHandler ()
		{
			if (cb_importUserAuthRes_Z == null)
				cb_importUserAuthRes_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_ImportUserAuthRes_Z);
			return cb_importUserAuthRes_Z;
		}

		/// <summary>
		/// Passes the user-authentication flag to the managed peer and returns its bool.
		/// </summary>
		static bool n_ImportUserAuthRes_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ImportUserAuthRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_importUserAuthRes_Z;
		/// <summary>
		/// One boolean argument, boolean result, method ID cached on first call.
		/// </summary>
		public unsafe bool ImportUserAuthRes (bool p0)
		{
			if (id_importUserAuthRes_Z == IntPtr.Zero)
				id_importUserAuthRes_Z = JNIEnv.GetMethodID (class_ref, "importUserAuthRes", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_importUserAuthRes_Z, __args);
			return __ret;
		}

		static Delegate cb_isExistAidPublicKey;
#pragma warning disable 0169
		static Delegate GetIsExistAidPublicKeyHandler ()
		{
			if (cb_isExistAidPublicKey == null)
				cb_isExistAidPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_IsExistAidPublicKey);
			return cb_isExistAidPublicKey;
		}

		/// <summary>
		/// Returns the managed peer's int to Java directly.
		/// </summary>
		static int n_IsExistAidPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.IsExistAidPublicKey ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isExistAidPublicKey;
		/// <summary>
		/// Returns the Java method's int result as is; no mapping to bool is done here.
		/// </summary>
		public unsafe int IsExistAidPublicKey ()
		{
			if (id_isExistAidPublicKey == IntPtr.Zero)
				id_isExistAidPublicKey = JNIEnv.GetMethodID (class_ref, "isExistAidPublicKey", "()I");
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_isExistAidPublicKey);
			return __ret;
		}

		static Delegate cb_parseTLV_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseTLV_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_parseTLV_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_parseTLV_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ParseTLV_Ljava_lang_String_Ljava_lang_String_);
			return cb_parseTLV_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both input strings without ownership. The managed result becomes a new Java
		/// local reference through NewString, which is returned for Java to own.
		/// </summary>
		static IntPtr n_ParseTLV_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.ParseTLV (p0, p1);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_parseTLV_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Sends two strings and receives a string result.
		/// </summary>
		public unsafe string ParseTLV (string p0, string p1)
		{
			if (id_parseTLV_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_parseTLV_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parseTLV", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// TransferLocalRef makes GetString release the returned local reference after copying
			// the text, so only the two argument references still need freeing.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_parseTLV_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_;
#pragma warning disable 0169
		static Delegate GetProcessPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_Handler ()
		{
			if (cb_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_ == null)
				cb_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ProcessPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_);
			return cb_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_;
		}

		/// <summary>
		/// Converts the transaction data and the start listener into managed peers without
		/// ownership. Each zero handle gives null.
		/// </summary>
		static void n_ProcessPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData p0 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ProcessPBOC (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_;
		/// <summary>
		/// Starts processing with transaction data and a listener. Both are passed as existing peer
		/// handles, or zero when null, so no new references are created or freed here.
		/// </summary>
		public unsafe void ProcessPBOC (global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData p0, global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener p1)
		{
			if (id_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_ == IntPtr.Zero)
				id_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_ = JNIEnv.GetMethodID (class_ref, "processPBOC", "(Lcom/albetix/cloudpos/aidl/emv/EmvTransData;Lcom/albetix/cloudpos/aidl/emv/AidlPbocStartListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_processPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_, __args);
		}

		static Delegate cb_readAID_I;
#pragma warning disable 0169
		static Delegate GetReadAID_IHandler ()
		{
			if (cb_readAID_I == null)
				cb_readAID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ReadAID_I);
			return cb_readAID_I;
		}

		/// <summary>
		/// Returns the managed byte array to Java as a new Java array through NewArray, which Java
		/// then owns.
		/// </summary>
		static IntPtr n_ReadAID_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.ReadAID (p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_readAID_I;
		/// <summary>
		/// Sends an int and gets a byte array back from Java.
		/// </summary>
		public unsafe byte[] ReadAID (int p0)
		{
			if (id_readAID_I == IntPtr.Zero)
				id_readAID_I = JNIEnv.GetMethodID (class_ref, "readAID", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetArray copies the Java array into a managed byte[] and, because of
			// TransferLocalRef, releases the local reference CallObjectMethod returned.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readAID_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_readKernelData_arrayLjava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetReadKernelData_arrayLjava_lang_String_arrayBHandler ()
		{
			if (cb_readKernelData_arrayLjava_lang_String_arrayB == null)
				cb_readKernelData_arrayLjava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ReadKernelData_arrayLjava_lang_String_arrayB);
			return cb_readKernelData_arrayLjava_lang_String_arrayB;
		}

		/// <summary>
		/// Both arrays are converted to managed copies, passed to the peer and then copied back, so
		/// changes made to either array by the managed implementation reach the Java caller. The
		/// int result is returned unchanged.
		/// </summary>
		static int n_ReadKernelData_arrayLjava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadKernelData (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_readKernelData_arrayLjava_lang_String_arrayB;
		/// <summary>
		/// Both arguments are in/out arrays. New Java copies of the string array and the byte array
		/// are made, passed, and then copied back into p0 and p1.
		/// </summary>
		public unsafe int ReadKernelData (string[] p0, byte[] p1)
		{
			if (id_readKernelData_arrayLjava_lang_String_arrayB == IntPtr.Zero)
				id_readKernelData_arrayLjava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "readKernelData", "([Ljava/lang/String;[B)I");
			// Two Java arrays are created before the call. For example, a 3-element p0 and a
			// 256-byte p1 become a 3-element Java String[] and a 256-element Java byte[].
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readKernelData_arrayLjava_lang_String_arrayB, __args);
			// Each array is copied back and then freed, and only when it was non-null. A null
			// managed array has no Java array to read from.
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

		static Delegate cb_readKernelEDData_IarrayBarrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadKernelEDData_IarrayBarrayLjava_lang_String_Handler ()
		{
			if (cb_readKernelEDData_IarrayBarrayLjava_lang_String_ == null)
				cb_readKernelEDData_IarrayBarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_ReadKernelEDData_IarrayBarrayLjava_lang_String_);
			return cb_readKernelEDData_IarrayBarrayLjava_lang_String_;
		}

		/// <summary>
		/// Copies both arrays in, calls the peer, copies both back into the Java arrays, and
		/// returns the byte result as a new Java array.
		/// </summary>
		static IntPtr n_ReadKernelEDData_IarrayBarrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string[] p2 = (string[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (string));
			byte[] __ret = __this.ReadKernelEDData (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_readKernelEDData_IarrayBarrayLjava_lang_String_;
		/// <summary>
		/// Sends an int and two in/out arrays and returns the byte array Java produces.
		/// </summary>
		public unsafe byte[] ReadKernelEDData (int p0, byte[] p1, string[] p2)
		{
			if (id_readKernelEDData_IarrayBarrayLjava_lang_String_ == IntPtr.Zero)
				id_readKernelEDData_IarrayBarrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readKernelEDData", "(I[B[Ljava/lang/String;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The returned array is converted and its local reference released through
			// TransferLocalRef before the argument arrays are copied back.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readKernelEDData_IarrayBarrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copy-back happens after the call, so p1 and p2 reflect whatever Java wrote into
			// them. Each branch is skipped for a null argument.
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

		static Delegate cb_readRID_I;
#pragma warning disable 0169
		static Delegate GetReadRID_IHandler ()
		{
			if (cb_readRID_I == null)
				cb_readRID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ReadRID_I);
			return cb_readRID_I;
		}

		/// <summary>
		/// Mirrors n_ReadAID_I for RID entries: the int goes in and the peer's byte array goes out
		/// as a new Java array.
		/// </summary>
		static IntPtr n_ReadRID_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.ReadRID (p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_readRID_I;
		/// <summary>
		/// Same conversion as ReadAID: the Java byte[] result is copied into a managed array and
		/// its local reference is released.
		/// </summary>
		public unsafe byte[] ReadRID (int p0)
		{
			if (id_readRID_I == IntPtr.Zero)
				id_readRID_I = JNIEnv.GetMethodID (class_ref, "readRID", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readRID_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_setEmvKernelType_I;
#pragma warning disable 0169
		static Delegate GetSetEmvKernelType_IHandler ()
		{
			if (cb_setEmvKernelType_I == null)
				cb_setEmvKernelType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetEmvKernelType_I);
			return cb_setEmvKernelType_I;
		}

		/// <summary>
		/// Passes the int kernel type to the managed peer and returns its bool.
		/// </summary>
		static bool n_SetEmvKernelType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetEmvKernelType (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setEmvKernelType_I;
		/// <summary>
		/// One int argument and a boolean result, with the ID cached on first use.
		/// </summary>
		public unsafe bool SetEmvKernelType (int p0)
		{
			if (id_setEmvKernelType_I == IntPtr.Zero)
				id_setEmvKernelType_I = JNIEnv.GetMethodID (class_ref, "setEmvKernelType", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setEmvKernelType_I, __args);
			return __ret;
		}

		static Delegate cb_setTlv_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetSetTlv_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_setTlv_Ljava_lang_String_arrayB == null)
				cb_setTlv_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetTlv_Ljava_lang_String_arrayB);
			return cb_setTlv_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// The tag string is copied without ownership, and the byte value is converted to a managed
		/// copy. After SetTlv, the managed bytes are written back to the Java array.
		/// </summary>
		static void n_SetTlv_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetTlv (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_setTlv_Ljava_lang_String_arrayB;
		/// <summary>
		/// Sends a string and a byte array, and treats the array as in/out even though the method
		/// returns nothing.
		/// </summary>
		public unsafe void SetTlv (string p0, byte[] p1)
		{
			if (id_setTlv_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_setTlv_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "setTlv", "(Ljava/lang/String;[B)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTlv_Ljava_lang_String_arrayB, __args);
			// The string reference is freed unconditionally, while the array is copied back and
			// freed only when p1 was non-null.
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_setTlvWithEncoding_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
		static Delegate GetSetTlvWithEncoding_Ljava_lang_String_arrayBIHandler ()
		{
			if (cb_setTlvWithEncoding_Ljava_lang_String_arrayBI == null)
				cb_setTlvWithEncoding_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_SetTlvWithEncoding_Ljava_lang_String_arrayBI);
			return cb_setTlvWithEncoding_Ljava_lang_String_arrayBI;
		}

		/// <summary>
		/// Like n_SetTlv_Ljava_lang_String_arrayB, with a trailing int that passes through
		/// unchanged.
		/// </summary>
		static void n_SetTlvWithEncoding_Ljava_lang_String_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetTlvWithEncoding (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_setTlvWithEncoding_Ljava_lang_String_arrayBI;
		/// <summary>
		/// Same steps as SetTlv, plus an int in the third slot to match (Ljava/lang/String;[BI)V.
		/// </summary>
		public unsafe void SetTlvWithEncoding (string p0, byte[] p1, int p2)
		{
			if (id_setTlvWithEncoding_Ljava_lang_String_arrayBI == IntPtr.Zero)
				id_setTlvWithEncoding_Ljava_lang_String_arrayBI = JNIEnv.GetMethodID (class_ref, "setTlvWithEncoding", "(Ljava/lang/String;[BI)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTlvWithEncoding_Ljava_lang_String_arrayBI, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copy-back comes before deletion because CopyArray reads through native_p1.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_updateAID_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateAID_ILjava_lang_String_Handler ()
		{
			if (cb_updateAID_ILjava_lang_String_ == null)
				cb_updateAID_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_UpdateAID_ILjava_lang_String_);
			return cb_updateAID_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string without ownership, passes the int and string to the managed peer,
		/// and returns its bool.
		/// </summary>
		static bool n_UpdateAID_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateAID (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_updateAID_ILjava_lang_String_;
		/// <summary>
		/// Sends an int and a string, returns the Java boolean, and frees the string reference
		/// afterwards.
		/// </summary>
		public unsafe bool UpdateAID (int p0, string p1)
		{
			if (id_updateAID_ILjava_lang_String_ == IntPtr.Zero)
				id_updateAID_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateAID", "(ILjava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_updateAID_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_updateCAPK_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateCAPK_ILjava_lang_String_Handler ()
		{
			if (cb_updateCAPK_ILjava_lang_String_ == null)
				cb_updateCAPK_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_UpdateCAPK_ILjava_lang_String_);
			return cb_updateCAPK_ILjava_lang_String_;
		}

		/// <summary>
		/// Same forwarding as n_UpdateAID_ILjava_lang_String_, but it calls UpdateCAPK.
		/// </summary>
		static bool n_UpdateCAPK_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateCAPK (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_updateCAPK_ILjava_lang_String_;
		/// <summary>
		/// Same marshaling as UpdateAID against the updateCAPK method: an int, a temporary Java
		/// string, and a boolean result.
		/// </summary>
		public unsafe bool UpdateCAPK (int p0, string p1)
		{
			if (id_updateCAPK_ILjava_lang_String_ == IntPtr.Zero)
				id_updateCAPK_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateCAPK", "(ILjava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_updateCAPK_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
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
		/// Forwards asBinder from Java to the managed peer.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPboc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// ToLocalJniHandle gives Java a fresh local reference for the binder, and a null
			// binder becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// GetObject takes over the returned local reference through TransferLocalRef, so the
			// caller receives a managed IBinder with nothing left to free.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
