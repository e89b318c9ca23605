/*
 * Wraps a Java object that implements the IC card AIDL interface so managed code can call it, and
 * holds the static callbacks that let Java call into managed implementations such as
 * AidlICCardStub subclasses. For calls going out to Java, each member resolves its Java method ID
 * once on the wrapped object's own class, caches it in a field and calls it through JNIEnv,
 * converting byte arrays in both directions. For calls coming in from Java, each Get...Handler
 * lazily creates and caches a delegate to an n_ method, which finds the managed object behind the
 * Java handle and invokes the matching interface member. The constructor must pass Validate and
 * capture a global class reference before any member is called, because every method ID is
 * resolved against that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Iccard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/iccard/AidlICCard", DoNotGenerateAcw=true)]
	internal class IAidlICCardInvoker : global::Java.Lang.Object, IAidlICCard {
		/// <summary>
		/// Bound to the Java interface type, not to any implementing class; java_class_ref exposes
		/// that interface class for the instance check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/iccard/AidlICCard", typeof (IAidlICCardInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped object captured in the constructor, not
			// the interface class held by _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance, created in the constructor and released in
		/// Dispose; it stays zero after disposal.
		/// </summary>
		IntPtr class_ref;

		public static IAidlICCard GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlICCard> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object that does not implement the Java interface, so a bad handle fails
			// here with its actual class name instead of at a later method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.iccard.AidlICCard"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the reset to zero together ensure that a second Dispose never deletes
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base constructor argument, so an incompatible handle is never
		/// adopted.
		/// </summary>
		public IAidlICCardInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only in the current JNI frame; it is
			// promoted to a global reference for the object's lifetime, and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate handed to the runtime when it binds the Java isExist callback; once created,
		/// the same delegate is returned on every later request.
		/// </summary>
		static Delegate cb_isExist;
#pragma warning disable 0169
		static Delegate GetIsExistHandler ()
		{
			if (cb_isExist == null)
				cb_isExist = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExist);
			return cb_isExist;
		}

		static bool n_IsExist (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the Java caller; looking up the
			// managed peer must not take ownership of it.
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsExist;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isExist;
		public unsafe bool IsExist {
			get {
				// Resolved against class_ref on the first call only and reused afterwards, which
				// avoids a lookup on every call.
				if (id_isExist == IntPtr.Zero)
					id_isExist = JNIEnv.GetMethodID (class_ref, "isExist", "()Z");
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isExist);
				return __ret;
			}
		}

		static Delegate cb_apduComm_arrayB;
#pragma warning disable 0169
		static Delegate GetApduComm_arrayBHandler ()
		{
			if (cb_apduComm_arrayB == null)
				cb_apduComm_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ApduComm_arrayB);
			return cb_apduComm_arrayB;
		}

		static IntPtr n_ApduComm_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array's contents are copied into a new managed array, and the Java caller
			// keeps ownership of the handle.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.ApduComm (p0);
			// Writes any in-place changes the implementation made to p0 back into the caller's
			// Java array; for example, if byte 0 of a 5-byte command is changed, the Java side
			// sees the new byte 0.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_apduComm_arrayB;
		public unsafe byte[] ApduComm (byte[] p0)
		{
			if (id_apduComm_arrayB == IntPtr.Zero)
				id_apduComm_arrayB = JNIEnv.GetMethodID (class_ref, "apduComm", "([B)[B");
			// The managed command bytes are copied into a new Java array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef lets the conversion consume the local reference to the returned
			// Java array while copying it into byte[].
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_apduComm_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Changes the Java method made to the argument array are copied back into p0, and then
			// the temporary Java array is freed.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Close);
			return cb_close;
		}

		static bool n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Close ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_close;
		public unsafe bool Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_close);
			return __ret;
		}

		static Delegate cb_halt;
#pragma warning disable 0169
		static Delegate GetHaltHandler ()
		{
			if (cb_halt == null)
				cb_halt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Halt);
			return cb_halt;
		}

		static int n_Halt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Halt ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_halt;
		public unsafe int Halt ()
		{
			if (id_halt == IntPtr.Zero)
				id_halt = JNIEnv.GetMethodID (class_ref, "halt", "()I");
			// A Java int ("()I") maps directly to a C# int, so the value is returned unchanged.
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_halt);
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
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Open ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_open;
		public unsafe bool Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_open);
			return __ret;
		}

		static Delegate cb_reset_I;
#pragma warning disable 0169
		static Delegate GetReset_IHandler ()
		{
			if (cb_reset_I == null)
				cb_reset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Reset_I);
			return cb_reset_I;
		}

		/// <summary>
		/// The int argument arrives as a plain value, so no handle conversion is needed, unlike the
		/// array argument of apduComm.
		/// </summary>
		static IntPtr n_Reset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.Reset (p0);
			// The managed result is copied into a new Java array, and its local reference is
			// returned to the Java caller.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_reset_I;
		public unsafe byte[] Reset (int p0)
		{
			if (id_reset_I == IntPtr.Zero)
				id_reset_I = JNIEnv.GetMethodID (class_ref, "reset", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			// The int is passed by value in a one-element argument block allocated on the stack.
			__args [0] = new JValue (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_reset_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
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

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Converts the managed binder into a local JNI reference that the Java caller receives
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The returned local reference is consumed while the binder is wrapped, or matched to
			// an existing managed peer.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
