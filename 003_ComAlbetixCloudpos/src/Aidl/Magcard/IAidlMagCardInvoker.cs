/*
 * Lets managed code drive a Java object implementing the magnetic card AIDL interface as
 * IAidlMagCard. It also hosts the static entry points that the Java side calls on managed
 * implementations such as subclasses of AidlMagCardStub. Outgoing calls resolve their JNI method
 * ID once against class_ref and then call through JNI, marshalling listeners as object handles and
 * the byte array as a Java array copied back afterwards. Incoming calls arrive through the n_
 * methods, whose delegates are built once by the matching Get...Handler and cached in static cb_
 * fields. Validate must succeed before the base constructor runs, and class_ref lives from the
 * constructor until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/magcard/AidlMagCard", DoNotGenerateAcw=true)]
	internal class IAidlMagCardInvoker : global::Java.Lang.Object, IAidlMagCard {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/magcard/AidlMagCard", typeof (IAidlMagCardInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class of the AIDL interface itself, used only to check handles in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the wrapped object's concrete class rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete class of the wrapped object. Every method ID below is
		/// resolved against it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IAidlMagCard GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlMagCard> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base-call argument, so an object that does not implement
		/// the interface fails with InvalidCastException before the wrapper is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.magcard.AidlMagCard"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once and then zeroes it, so repeated Dispose
			// calls are harmless to JNI.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlMagCardInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference returned here is local to the current JNI frame. It is made
			// global so it outlives this call, and the local one is freed immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			// Built on the first request and cached statically, so all objects share one delegate
			// for close.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Close);
			return cb_close;
		}

		static bool n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, so DoNotTransfer leaves the
			// reference alone.
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Close ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_close;
		public unsafe bool Close ()
		{
			// A zero ID means close has not been resolved yet for this wrapper. After the first
			// call the cached ID is reused.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()Z");
			// Calls close on the wrapped object; the Java boolean result is returned unchanged.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_close);
			return __ret;
		}

		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Open);
			return cb_open;
		}

		static bool n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Open ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_open;
		public unsafe bool Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()Z");
			// Same pattern as Close: the ID is resolved once and the boolean result is passed
			// through.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_open);
			return __ret;
		}

		static Delegate cb_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_;
#pragma warning disable 0169
		static Delegate GetSearchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_Handler ()
		{
			// The delegate type marshals an int and one object reference and returns nothing,
			// matching searchCard's signature.
			if (cb_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_ == null)
				cb_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SearchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_);
			return cb_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_;
		}

		static void n_SearchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as IMagCardListener without taking ownership, since
			// the reference belongs to the Java caller.
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SearchCard (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_;
		public unsafe void SearchCard (int p0, global::Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListener p1)
		{
			// Resolved on the first call using the full JNI signature, which must match the Java
			// method exactly or the lookup fails.
			if (id_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_ == IntPtr.Zero)
				id_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_ = JNIEnv.GetMethodID (class_ref, "searchCard", "(ILcom/albetix/cloudpos/aidl/magcard/MagCardListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null listener is sent to Java as a null reference. Otherwise the listener's own
			// handle is passed.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_searchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_, __args);
		}

		static Delegate cb_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_;
#pragma warning disable 0169
		static Delegate GetSearchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_Handler ()
		{
			// The delegate signature lists int, two bytes, an object reference (the array), a byte
			// and another object reference, in that order.
			if (cb_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_ == null)
				cb_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIBBLBL_V) n_SearchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_);
			return cb_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_;
		}

		static void n_SearchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_ (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, sbyte p2, IntPtr native_p3, sbyte p4, IntPtr native_p5)
		{
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is turned into a managed byte[] so the managed implementation
			// can read and change it.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListener p5 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListener> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.SearchEncryptCard (p0, p1, p2, p3, p4, p5);
			// After the call, any changes the implementation made to p3 are written back into the
			// Java array, so the Java caller sees them. This is skipped when no array was given.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_;
		public unsafe void SearchEncryptCard (int p0, sbyte p1, sbyte p2, byte[] p3, sbyte p4, global::Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListener p5)
		{
			if (id_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_ == IntPtr.Zero)
				id_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_ = JNIEnv.GetMethodID (class_ref, "searchEncryptCard", "(IBB[BBLcom/albetix/cloudpos/aidl/magcard/EncryptMagCardListener;)V");
			// Builds a Java byte array holding p3's contents for the call.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [6];
			// Arguments must stay in signature order: int, byte, byte, byte array, byte, listener.
			// Slot 3 carries the Java array created above, not p3 itself.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			// A null listener is sent as a null reference.
			__args [5] = new JValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_searchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_, __args);
			// Java-side changes to the array are copied back into p3, and the local array
			// reference is freed. Both steps run only when p3 is non-null.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		static Delegate cb_stopSearch;
#pragma warning disable 0169
		static Delegate GetStopSearchHandler ()
		{
			if (cb_stopSearch == null)
				cb_stopSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopSearch);
			return cb_stopSearch;
		}

		static void n_StopSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java stopSearch call to the managed implementation.
			__this.StopSearch ();
		}
#pragma warning restore 0169

		IntPtr id_stopSearch;
		public unsafe void StopSearch ()
		{
			// Resolved lazily on first use and cached in id_stopSearch.
			if (id_stopSearch == IntPtr.Zero)
				id_stopSearch = JNIEnv.GetMethodID (class_ref, "stopSearch", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopSearch);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			// Cached delegate for incoming asBinder calls.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Gives Java a new local reference to the binder the managed implementation returned.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Resolved once against class_ref and then reused.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The wrapper takes over the local reference returned by CallObjectMethod.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
