/*
 * Presents a Java CPU-card object as a managed IAidlCPUCard and holds the static n_ callbacks
 * through which Java calls a managed implementation. The constructor validates the handle and
 * keeps a global reference to the object's concrete class, and every outgoing method resolves its
 * JNI method ID from that class on first use. Byte arrays cross the boundary by copy in both
 * directions. A managed array is copied into a new Java array before the call, and the Java
 * contents are copied back afterwards. Incoming calls do the reverse, so changes the callee makes
 * to an array argument reach the caller. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Cpucard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/cpucard/AidlCPUCard", DoNotGenerateAcw=true)]
	internal class IAidlCPUCardInvoker : global::Java.Lang.Object, IAidlCPUCard {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/cpucard/AidlCPUCard", typeof (IAidlCPUCardInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The interface's class, used only to check the handle's type in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the wrapped object's concrete class as the bound class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the wrapped object's class, owned by this instance and zeroed
		/// after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IAidlCPUCard GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Resolves a raw handle to a managed IAidlCPUCard under the given ownership.
			return global::Java.Lang.Object.GetObject<IAidlCPUCard> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor takes ownership, so a mistyped handle fails with
			// InvalidCastException naming its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.cpucard.AidlCPUCard"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the reset to zero let Dispose run more than once without deleting the
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlCPUCardInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the local class reference to a global one so it stays valid for later
			// calls, then frees the local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_changePassword_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetChangePassword_arrayBarrayBHandler ()
		{
			// Builds the changePassword delegate once and reuses it.
			if (cb_changePassword_arrayBarrayB == null)
				cb_changePassword_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_ChangePassword_arrayBarrayB);
			return cb_changePassword_arrayBarrayB;
		}

		static bool n_ChangePassword_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both Java arrays are copied into new managed arrays, and the caller keeps ownership
			// of its references.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ChangePassword (p0, p1);
			// Writes the managed contents back into the Java arrays, so any change the
			// implementation made to p0 or p1 is seen by the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_changePassword_arrayBarrayB;
		public unsafe bool ChangePassword (byte[] p0, byte[] p1)
		{
			if (id_changePassword_arrayBarrayB == IntPtr.Zero)
				id_changePassword_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "changePassword", "([B[B)Z");
			// Each managed array is copied into a new local Java array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_changePassword_arrayBarrayB, __args);
			// After the call, the Java contents are copied back into p0. For example, if Java sets
			// element 0 of a two-byte p0 to 5, then p0[0] is 5 here. The local reference is then
			// deleted, and a null p0 skips both steps.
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

		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Creates the close delegate once and caches it statically.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the receiver without ownership and calls the managed Close.
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		public unsafe void Close ()
		{
			// Caches the ID of the no-argument void close, then calls it.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close);
		}

		static Delegate cb_open_I;
#pragma warning disable 0169
		static Delegate GetOpen_IHandler ()
		{
			// Lazily builds the delegate for open with one int argument and an int result.
			if (cb_open_I == null)
				cb_open_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Open_I);
			return cb_open_I;
		}

		static int n_Open_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int argument and result pass through unchanged.
			int __ret = __this.Open (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_open_I;
		public unsafe int Open (int p0)
		{
			// Looks up the ID once, passes p0 as the single argument, and returns the int that
			// Java gives back.
			if (id_open_I == IntPtr.Zero)
				id_open_I = JNIEnv.GetMethodID (class_ref, "open", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_open_I, __args);
			return __ret;
		}

		static Delegate cb_openWithATRVerification_IarrayB;
#pragma warning disable 0169
		static Delegate GetOpenWithATRVerification_IarrayBHandler ()
		{
			// Creates the delegate for openWithATRVerification on first use.
			if (cb_openWithATRVerification_IarrayB == null)
				cb_openWithATRVerification_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_OpenWithATRVerification_IarrayB);
			return cb_openWithATRVerification_IarrayB;
		}

		static int n_OpenWithATRVerification_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The byte array is copied into managed memory before the call. Afterwards the managed
			// contents are written back to the Java array when it is not null.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.OpenWithATRVerification (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_openWithATRVerification_IarrayB;
		public unsafe int OpenWithATRVerification (int p0, byte[] p1)
		{
			if (id_openWithATRVerification_IarrayB == IntPtr.Zero)
				id_openWithATRVerification_IarrayB = JNIEnv.GetMethodID (class_ref, "openWithATRVerification", "(I[B)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_openWithATRVerification_IarrayB, __args);
			// Refreshes p1 from the Java array after the call and frees the local reference, but
			// only when p1 is not null.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_read_arrayBII;
#pragma warning disable 0169
		static Delegate GetRead_arrayBIIHandler ()
		{
			// Creates the read delegate once and caches it.
			if (cb_read_arrayBII == null)
				cb_read_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_Read_arrayBII);
			return cb_read_arrayBII;
		}

		static IntPtr n_Read_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the buffer in, calls Read, and copies any changes to the buffer back into the
			// Java array.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.Read (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// A new Java array is built from the managed result and returned to Java.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_read_arrayBII;
		public unsafe byte[] Read (byte[] p0, int p1, int p2)
		{
			if (id_read_arrayBII == IntPtr.Zero)
				id_read_arrayBII = JNIEnv.GetMethodID (class_ref, "read", "([BII)[B");
			// The buffer is copied into a new Java array, and the two ints go after it in the
			// order that read expects.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The Java result array is converted to a new managed byte[]. TransferLocalRef lets
			// that conversion release the returned local reference.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_read_arrayBII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// After the call, the buffer is updated from the Java array, and its local reference
			// is deleted only if p0 was not null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_write_arrayBIarrayB;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIarrayBHandler ()
		{
			// Builds the write delegate on first use.
			if (cb_write_arrayBIarrayB == null)
				cb_write_arrayBIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_Write_arrayBIarrayB);
			return cb_write_arrayBIarrayB;
		}

		static bool n_Write_arrayBIarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arrays are copied in, and after Write both are copied back to Java, so the
			// caller sees any changes made to either array.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.Write (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_write_arrayBIarrayB;
		public unsafe bool Write (byte[] p0, int p1, byte[] p2)
		{
			if (id_write_arrayBIarrayB == IntPtr.Zero)
				id_write_arrayBIarrayB = JNIEnv.GetMethodID (class_ref, "write", "([BI[B)Z");
			// Copies p0 and p2 into new Java arrays, and passes p1 between them as ([BI[B)Z
			// requires.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_write_arrayBIarrayB, __args);
			// Each non-null array is refreshed from its Java copy and then has its local reference
			// deleted. The two arrays are handled independently.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			// Creates the asBinder delegate once and keeps it in a static field.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// The managed binder is returned to Java as a new local JNI handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The local reference that asBinder returns is handed to the managed wrapper with
			// TransferLocalRef.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
