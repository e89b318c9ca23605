/*
 * Lets managed code call a Java object that implements the PBOC start-listener interface, and also
 * lets Java calls reach a managed implementation of the same interface. Each Java method has two
 * paths. The outbound path is an instance method: it resolves the JNI method ID once against the
 * wrapped object's class, packs the arguments into a JValue array, calls CallVoidMethod or
 * CallObjectMethod, and then deletes the local references it created. The inbound path is a static
 * n_ method, reached through a lazily cached delegate, which turns raw handles back into managed
 * values and then calls the interface method. Array arguments are copied back after the call in
 * both directions. The class reference taken in the constructor is kept until Dispose, and every
 * method lookup depends on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	/// <summary>
	/// Binds this type to the Java interface name. DoNotGenerateAcw=true means no Java-side wrapper
	/// class is made for it, because it only wraps Java instances that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener", DoNotGenerateAcw=true)]
	internal class IAidlPbocStartListenerInvoker : global::Java.Lang.Object, IAidlPbocStartListener {
		/// <summary>
		/// Peer metadata keyed to the interface name. It backs JniPeerMembers, ThresholdType and
		/// java_class_ref, so the name must match the Java interface exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener", typeof (IAidlPbocStartListenerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the interface's class, not the object's runtime class. Validate uses it only
		/// for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns class_ref, the concrete class of the wrapped object, rather than the
			// interface class that java_class_ref gives.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it and
		/// Dispose clears it. Every GetMethodID call below resolves against it, so after Dispose
		/// those lookups would receive IntPtr.Zero as the class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed interface view of a raw handle. The transfer argument decides whether
		/// the handle's reference is taken over or left with the caller.
		/// </summary>
		public static IAidlPbocStartListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlPbocStartListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement the
		/// interface fails here before any peer state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// On a mismatch, the exception message reports the object's actual Java class name
			// next to the expected interface name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.emv.AidlPbocStartListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guards against deleting the global reference twice. Zeroing it on the next line
			// means a second Dispose call skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released first and base disposal runs afterwards, so the
			// instance handle stays valid until this class has finished its own cleanup.
			base.Dispose (disposing);
		}

		public IAidlPbocStartListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current
			// native frame. It is promoted to a global reference so that method lookups in later
			// calls can still use it.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists. Deleting it
			// keeps the local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cache for the native-callback delegate. The getter below fills it on first request, and
		/// the same instance is returned on every later request.
		/// </summary>
		static Delegate cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
#pragma warning disable 0169
		static Delegate GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler ()
		{
			if (cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ == null)
				cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_);
			return cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
		}

		/// <summary>
		/// Entry point for Java calling onConfirmCardInfo on a managed implementation.
		/// DoNotTransfer is used because the Java caller still owns the incoming references for the
		/// length of the call.
		/// </summary>
		static void n_OnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The CardInfo handle is wrapped without taking ownership, matching the receiver
			// handle on the previous line.
			global::Com.Albetix.Cloudpos.Aidl.Emv.CardInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.CardInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConfirmCardInfo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the method ID. IntPtr.Zero means it has not been looked up yet, so
		/// the lookup happens once per invoker.
		/// </summary>
		IntPtr id_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
		public unsafe void OnConfirmCardInfo (global::Com.Albetix.Cloudpos.Aidl.Emv.CardInfo p0)
		{
			if (id_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ == IntPtr.Zero)
				id_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ = JNIEnv.GetMethodID (class_ref, "onConfirmCardInfo", "(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V");
			JValue* __args = stackalloc JValue [1];
			// A null CardInfo is passed as IntPtr.Zero, so the Java method receives null instead
			// of an invalid handle.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_, __args);
		}

		static Delegate cb_onError_I;
#pragma warning disable 0169
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		/// <summary>
		/// The int error code arrives as a plain JNI int and is passed through unchanged, so no
		/// reference handling is needed.
		/// </summary>
		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onError_I;
		public unsafe void OnError (int p0)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// A primitive int goes straight into the JValue, and no local reference is created
			// that would need deleting afterwards.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_I, __args);
		}

		static Delegate cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
#pragma warning disable 0169
		static Delegate GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler ()
		{
			if (cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ == null)
				cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_);
			return cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
		}

		static void n_OnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are converted to managed copies. Changes the listener makes to them are
			// not seen by Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java array becomes a managed PCardLoadLog array, whose elements wrap the same
			// Java objects.
			global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog[] p2 = (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog));
			__this.OnReadCardLoadLog (p0, p1, p2);
			// After the listener returns, the elements are written back into the Java array, so a
			// slot the listener replaced is visible to the Java caller. For example, if the
			// listener assigns a new log to p2[0], Java index 0 then holds that new log.
			if (p2 != null)
				JNIEnv.CopyArray<global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog> (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
		public unsafe void OnReadCardLoadLog (string p0, string p1, global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog[] p2)
		{
			if (id_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ == IntPtr.Zero)
				id_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ = JNIEnv.GetMethodID (class_ref, "onReadCardLoadLog", "(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V");
			// Each NewString result is a local reference that must be deleted after the call. That
			// happens for p0 and p1 on the lines following CallVoidMethod.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray<global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog> (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				// The copy runs in the reverse direction here: any element the Java method changed
				// in its array is copied into the caller's p2. When p2 is null there is nothing to
				// copy back or delete.
				JNIEnv.CopyArray<global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog> (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Four string handles arrive in declaration order. Each is converted separately, and the
		/// order must match the Java signature, because the arguments are positional.
		/// </summary>
		static void n_OnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnReadCardOffLineBalance (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnReadCardOffLineBalance (string p0, string p1, string p2, string p3)
		{
			if (id_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReadCardOffLineBalance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// The four strings become four local references, which are freed after the call on the
			// lines following CallVoidMethod.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The array length of 4 must equal the number of parameters in the signature. Each
			// slot index lines up with the matching Java parameter position.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
#pragma warning disable 0169
		static Delegate GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler ()
		{
			if (cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ == null)
				cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_);
			return cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
		}

		static void n_OnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java PCardTransLog array. If the listener changes elements, the lines
			// below write them back into the Java array.
			global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog[] p0 = (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog));
			__this.OnReadCardTransLog (p0);
			if (p0 != null)
				JNIEnv.CopyArray<global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog> (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
		public unsafe void OnReadCardTransLog (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog[] p0)
		{
			if (id_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ == IntPtr.Zero)
				id_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ = JNIEnv.GetMethodID (class_ref, "onReadCardTransLog", "([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V");
			// The managed array is converted to a new Java array local reference. It is copied
			// back into p0 after the call and then freed.
			IntPtr native_p0 = JNIEnv.NewArray<global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog> (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_, __args);
			if (p0 != null) {
				JNIEnv.CopyArray<global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog> (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onRequestOnline;
#pragma warning disable 0169
		static Delegate GetOnRequestOnlineHandler ()
		{
			if (cb_onRequestOnline == null)
				cb_onRequestOnline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestOnline);
			return cb_onRequestOnline;
		}

		/// <summary>
		/// This callback has no arguments, so only the receiver needs converting.
		/// </summary>
		static void n_OnRequestOnline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestOnline ();
		}
#pragma warning restore 0169

		IntPtr id_onRequestOnline;
		public unsafe void OnRequestOnline ()
		{
			if (id_onRequestOnline == IntPtr.Zero)
				id_onRequestOnline = JNIEnv.GetMethodID (class_ref, "onRequestOnline", "()V");
			// With no parameters, the call is made without an argument array.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRequestOnline);
		}

		static Delegate cb_onTransResult_I;
#pragma warning disable 0169
		static Delegate GetOnTransResult_IHandler ()
		{
			if (cb_onTransResult_I == null)
				cb_onTransResult_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnTransResult_I);
			return cb_onTransResult_I;
		}

		/// <summary>
		/// The transaction result code is a plain int and is forwarded unchanged to the managed
		/// listener.
		/// </summary>
		static void n_OnTransResult_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTransResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onTransResult_I;
		public unsafe void OnTransResult (int p0)
		{
			if (id_onTransResult_I == IntPtr.Zero)
				id_onTransResult_I = JNIEnv.GetMethodID (class_ref, "onTransResult", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int result is packed directly into a single JValue, so nothing needs freeing
			// afterwards.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTransResult_I, __args);
		}

		static Delegate cb_requestAidSelect_IarrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRequestAidSelect_IarrayLjava_lang_String_Handler ()
		{
			if (cb_requestAidSelect_IarrayLjava_lang_String_ == null)
				cb_requestAidSelect_IarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_RequestAidSelect_IarrayLjava_lang_String_);
			return cb_requestAidSelect_IarrayLjava_lang_String_;
		}

		static void n_RequestAidSelect_IarrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java String array is converted into a managed string[] that the listener can
			// read and modify.
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.RequestAidSelect (p0, p1);
			// Strings the listener writes into p1 are copied back into the Java array, so the Java
			// caller sees them after the call.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_requestAidSelect_IarrayLjava_lang_String_;
		public unsafe void RequestAidSelect (int p0, string[] p1)
		{
			if (id_requestAidSelect_IarrayLjava_lang_String_ == IntPtr.Zero)
				id_requestAidSelect_IarrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestAidSelect", "(I[Ljava/lang/String;)V");
			// The int argument needs no conversion, but the string array becomes a Java array
			// local reference. It is copied back into p1 afterwards and then deleted.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestAidSelect_IarrayLjava_lang_String_, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_requestEcashTipsConfirm;
#pragma warning disable 0169
		static Delegate GetRequestEcashTipsConfirmHandler ()
		{
			if (cb_requestEcashTipsConfirm == null)
				cb_requestEcashTipsConfirm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestEcashTipsConfirm);
			return cb_requestEcashTipsConfirm;
		}

		static void n_RequestEcashTipsConfirm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the no-argument confirmation request to the managed listener.
			__this.RequestEcashTipsConfirm ();
		}
#pragma warning restore 0169

		IntPtr id_requestEcashTipsConfirm;
		public unsafe void RequestEcashTipsConfirm ()
		{
			if (id_requestEcashTipsConfirm == IntPtr.Zero)
				id_requestEcashTipsConfirm = JNIEnv.GetMethodID (class_ref, "requestEcashTipsConfirm", "()V");
			// No parameters are needed, so the cached method ID is invoked directly on the wrapped
			// handle.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestEcashTipsConfirm);
		}

		static Delegate cb_requestImportAmount_I;
#pragma warning disable 0169
		static Delegate GetRequestImportAmount_IHandler ()
		{
			if (cb_requestImportAmount_I == null)
				cb_requestImportAmount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RequestImportAmount_I);
			return cb_requestImportAmount_I;
		}

		static void n_RequestImportAmount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int argument unchanged to the managed listener.
			__this.RequestImportAmount (p0);
		}
#pragma warning restore 0169

		IntPtr id_requestImportAmount_I;
		public unsafe void RequestImportAmount (int p0)
		{
			if (id_requestImportAmount_I == IntPtr.Zero)
				id_requestImportAmount_I = JNIEnv.GetMethodID (class_ref, "requestImportAmount", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is passed by value in a single JValue slot, so no cleanup follows the call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestImportAmount_I, __args);
		}

		static Delegate cb_requestImportPin_IZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRequestImportPin_IZLjava_lang_String_Handler ()
		{
			if (cb_requestImportPin_IZLjava_lang_String_ == null)
				cb_requestImportPin_IZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZL_V) n_RequestImportPin_IZLjava_lang_String_);
			return cb_requestImportPin_IZLjava_lang_String_;
		}

		/// <summary>
		/// The marshal shape PPIZL_V means int, boolean and object arguments. Z is JNI's boolean
		/// code, so p1 arrives already as a bool.
		/// </summary>
		static void n_RequestImportPin_IZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the third argument is a reference type needing conversion; the int and bool are
			// used as they arrive.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RequestImportPin (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_requestImportPin_IZLjava_lang_String_;
		public unsafe void RequestImportPin (int p0, bool p1, string p2)
		{
			if (id_requestImportPin_IZLjava_lang_String_ == IntPtr.Zero)
				id_requestImportPin_IZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestImportPin", "(IZLjava/lang/String;)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// The bool is stored in JValue's boolean form, which is what the Z parameter in the
			// signature expects.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestImportPin_IZLjava_lang_String_, __args);
			// Only the string created by NewString needs deleting; the int and bool slots hold no
			// references.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static Delegate cb_requestTipsConfirm_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRequestTipsConfirm_Ljava_lang_String_Handler ()
		{
			if (cb_requestTipsConfirm_Ljava_lang_String_ == null)
				cb_requestTipsConfirm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RequestTipsConfirm_Ljava_lang_String_);
			return cb_requestTipsConfirm_Ljava_lang_String_;
		}

		static void n_RequestTipsConfirm_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The tips text is converted to a managed string before the listener is called.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RequestTipsConfirm (p0);
		}
#pragma warning restore 0169

		IntPtr id_requestTipsConfirm_Ljava_lang_String_;
		public unsafe void RequestTipsConfirm (string p0)
		{
			if (id_requestTipsConfirm_Ljava_lang_String_ == IntPtr.Zero)
				id_requestTipsConfirm_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestTipsConfirm", "(Ljava/lang/String;)V");
			// The string becomes a local reference for the call and is deleted straight
			// afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestTipsConfirm_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_requestUserAuth_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRequestUserAuth_ILjava_lang_String_Handler ()
		{
			if (cb_requestUserAuth_ILjava_lang_String_ == null)
				cb_requestUserAuth_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_RequestUserAuth_ILjava_lang_String_);
			return cb_requestUserAuth_ILjava_lang_String_;
		}

		static void n_RequestUserAuth_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int argument passes through directly, and only the string handle is converted.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RequestUserAuth (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_requestUserAuth_ILjava_lang_String_;
		public unsafe void RequestUserAuth (int p0, string p1)
		{
			if (id_requestUserAuth_ILjava_lang_String_ == IntPtr.Zero)
				id_requestUserAuth_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestUserAuth", "(ILjava/lang/String;)V");
			// The string is converted to a local reference, used as the second JValue and deleted
			// after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestUserAuth_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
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
		/// Entry point for Java asking a managed implementation for its binder. Unlike the other
		/// callbacks, it returns a value.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Converts the returned managed binder into a local JNI handle, which is handed back
			// to Java as the return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// CallObjectMethod returns a local reference. TransferLocalRef hands that reference to
			// the managed wrapper, which is why there is no explicit DeleteLocalRef here.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
