/*
 * Lets managed code call a Java object that implements the RF card interface through IAidlRFCard,
 * and lets Java calls reach a managed implementation. Each Java method has two paths. The public
 * instance method looks up its JNI method ID once against class_ref, packs the arguments into a
 * JValue block and calls into Java. The static n_ callback, together with its Get…Handler, creates
 * and caches a delegate for calls going the other way. Byte-array parameters are copied into new
 * Java arrays before a call and copied back afterwards, so writes made on either side reach the
 * caller. class_ref is set in the constructor and released in Dispose, and every method-ID lookup
 * depends on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Rfcard
{
	/// <summary>
	/// Register binds this type to the Java interface name, and DoNotGenerateAcw means no Java
	/// callable wrapper is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/rfcard/AidlRFCard", DoNotGenerateAcw=true)]
	internal class IAidlRFCardInvoker : global::Java.Lang.Object, IAidlRFCard {
		/// <summary>
		/// Peer member table keyed by the Java type name. All instances share it, and
		/// JniPeerMembers, java_class_ref and ThresholdType read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/rfcard/AidlRFCard", typeof (IAidlRFCardInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the interface's Java class. Only Validate reads it, to check a handle before
		/// it is wrapped.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the per-instance class_ref, the runtime class of the wrapped object, rather than
		/// the interface class, so base-class lookups resolve against the concrete Java class.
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
		/// Global reference to the runtime class of the wrapped object. The constructor sets it,
		/// every GetMethodID call below resolves against it, and Dispose sets it back to zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle or creates one. transfer states whether
		/// the caller's JNI reference is consumed.
		/// </summary>
		public static IAidlRFCard GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlRFCard> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before the handle is stored. An object that
		/// does not implement the Java interface throws InvalidCastException naming both types and
		/// never becomes a peer.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.rfcard.AidlRFCard"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check prevents a second delete if Dispose runs again, and zeroing the field
			// afterwards keeps any later call a no-op for this reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current native frame.
		/// The constructor promotes it to a global reference for use across later calls, then frees
		/// the local reference at once.
		/// </summary>
		public IAidlRFCardInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path. It is created on the first request and
		/// reused after that, so CreateDelegate runs once per method for the whole process.
		/// </summary>
		static Delegate cb_activateTypeAOrIDCard_I;
#pragma warning disable 0169
		static Delegate GetActivateTypeAOrIDCard_IHandler ()
		{
			if (cb_activateTypeAOrIDCard_I == null)
				cb_activateTypeAOrIDCard_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ActivateTypeAOrIDCard_I);
			return cb_activateTypeAOrIDCard_I;
		}

		/// <summary>
		/// Resolves the managed object behind native__this without taking ownership of the
		/// reference (DoNotTransfer), calls the interface method, and returns the result as a new
		/// local Java array.
		/// </summary>
		static IntPtr n_ActivateTypeAOrIDCard_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.ActivateTypeAOrIDCard (p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance after the first lookup. Zero means it has not been
		/// resolved yet.
		/// </summary>
		IntPtr id_activateTypeAOrIDCard_I;
		/// <summary>
		/// JNI signature "(I)[B": takes an int and returns a byte array. The returned local
		/// reference goes to GetArray with TransferLocalRef, so it is copied into a managed byte[]
		/// and the local reference is released.
		/// </summary>
		public unsafe byte[] ActivateTypeAOrIDCard (int p0)
		{
			if (id_activateTypeAOrIDCard_I == IntPtr.Zero)
				id_activateTypeAOrIDCard_I = JNIEnv.GetMethodID (class_ref, "activateTypeAOrIDCard", "(I)[B");
			// stackalloc puts the argument block on the stack, so it lasts only for this call and
			// needs no cleanup.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_activateTypeAOrIDCard_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_addValue_BarrayB;
#pragma warning disable 0169
		static Delegate GetAddValue_BarrayBHandler ()
		{
			if (cb_addValue_BarrayB == null)
				cb_addValue_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_I) n_AddValue_BarrayB);
			return cb_addValue_BarrayB;
		}

		/// <summary>
		/// p1 is copied out of the Java array into a managed array before the call and copied back
		/// after it. Changes the managed implementation makes to the buffer therefore reach the
		/// Java caller. A null array is not copied back.
		/// </summary>
		static int n_AddValue_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.AddValue (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_addValue_BarrayB;
		/// <summary>
		/// JNI signature "(B[B)I". p0 travels as a Java byte, so its range is −128 to 127. p1 is
		/// copied into a new Java array of the same length.
		/// </summary>
		public unsafe int AddValue (sbyte p0, byte[] p1)
		{
			if (id_addValue_BarrayB == IntPtr.Zero)
				id_addValue_BarrayB = JNIEnv.GetMethodID (class_ref, "addValue", "(B[B)I");
			// The Java side works on this copy, not on p1 itself, so the copy-back below is what
			// makes its writes visible.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_addValue_BarrayB, __args);
			// Copies the Java array back into p1, so p1 acts as an in/out buffer. For example, if
			// Java fills the first 4 bytes of a 16-byte p1, those 4 bytes change in the caller's
			// array. Only a non-null p1 is copied back and released.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_apduComm_arrayB;
#pragma warning disable 0169
		static Delegate GetApduComm_arrayBHandler ()
		{
			if (cb_apduComm_arrayB == null)
				cb_apduComm_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ApduComm_arrayB);
			return cb_apduComm_arrayB;
		}

		/// <summary>
		/// Same buffer round trip as n_AddValue_BarrayB, but it returns the result as a new Java
		/// array instead of an int.
		/// </summary>
		static IntPtr n_ApduComm_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.ApduComm (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_apduComm_arrayB;
		/// <summary>
		/// JNI signature "([B)[B". p0 is copied in and back as an in/out buffer, and the separate
		/// result array is copied out of a transferred local reference. The two arrays are
		/// independent, so the order of the result read and the copy-back does not matter.
		/// </summary>
		public unsafe byte[] ApduComm (byte[] p0)
		{
			if (id_apduComm_arrayB == IntPtr.Zero)
				id_apduComm_arrayB = JNIEnv.GetMethodID (class_ref, "apduComm", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_apduComm_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_auth_IBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetAuth_IBarrayBarrayBHandler ()
		{
			if (cb_auth_IBarrayBarrayB == null)
				cb_auth_IBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIBLL_I) n_Auth_IBarrayBarrayB);
			return cb_auth_IBarrayBarrayB;
		}

		/// <summary>
		/// Two buffers, each copied from Java before the call and back after it. Each null check is
		/// independent, so a null p2 does not stop p3 from being copied back.
		/// </summary>
		static int n_Auth_IBarrayBarrayB (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Auth (p0, p1, p2, p3);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_auth_IBarrayBarrayB;
		/// <summary>
		/// JNI signature "(IB[B[B)I": an int, a Java byte and two byte arrays. p2 and p3 each get
		/// their own Java array, which is copied back and released separately after the call.
		/// </summary>
		public unsafe int Auth (int p0, sbyte p1, byte[] p2, byte[] p3)
		{
			if (id_auth_IBarrayBarrayB == IntPtr.Zero)
				id_auth_IBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "auth", "(IB[B[B)I");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_auth_IBarrayBarrayB, __args);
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

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Close);
			return cb_close;
		}

		/// <summary>
		/// No arguments and a bool result, so there are no buffers to marshal. The value passes
		/// straight back to Java.
		/// </summary>
		static bool n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Close ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_close;
		/// <summary>
		/// JNI signature "()Z". The Java boolean comes back as a C# bool.
		/// </summary>
		public unsafe bool Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_close);
			return __ret;
		}

		static Delegate cb_getATQA;
#pragma warning disable 0169
		static Delegate GetGetATQAHandler ()
		{
			if (cb_getATQA == null)
				cb_getATQA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetATQA);
			return cb_getATQA;
		}

		/// <summary>
		/// Returns the managed byte[] to Java as a newly created local array.
		/// </summary>
		static IntPtr n_GetATQA (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetATQA ();
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getATQA;
		/// <summary>
		/// JNI signature "()[B". The transferred local reference is copied into a fresh managed
		/// array on every call, so callers never share a buffer.
		/// </summary>
		public unsafe byte[] GetATQA ()
		{
			if (id_getATQA == IntPtr.Zero)
				id_getATQA = JNIEnv.GetMethodID (class_ref, "getATQA", "()[B");
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getATQA), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_getCardCode;
#pragma warning disable 0169
		static Delegate GetGetCardCodeHandler ()
		{
			if (cb_getCardCode == null)
				cb_getCardCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardCode);
			return cb_getCardCode;
		}

		static IntPtr n_GetCardCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetCardCode ();
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getCardCode;
		/// <summary>
		/// Same shape as GetATQA: no arguments, and a new managed byte[] is copied from the Java
		/// result.
		/// </summary>
		public unsafe byte[] GetCardCode ()
		{
			if (id_getCardCode == IntPtr.Zero)
				id_getCardCode = JNIEnv.GetMethodID (class_ref, "getCardCode", "()[B");
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardCode), JniHandleOwnership.TransferLocalRef, typeof (byte));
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

		/// <summary>
		/// Passes the int result straight through; nothing needs conversion.
		/// </summary>
		static int n_Halt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Halt ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_halt;
		/// <summary>
		/// JNI signature "()I". The Java int is returned unchanged.
		/// </summary>
		public unsafe int Halt ()
		{
			if (id_halt == IntPtr.Zero)
				id_halt = JNIEnv.GetMethodID (class_ref, "halt", "()I");
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_halt);
			return __ret;
		}

		static Delegate cb_isExistMT;
#pragma warning disable 0169
		static Delegate GetIsExistMTHandler ()
		{
			if (cb_isExistMT == null)
				cb_isExistMT = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_IsExistMT);
			return cb_isExistMT;
		}

		static int n_IsExistMT (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.IsExistMT ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isExistMT;
		/// <summary>
		/// JNI signature "()I". Unlike the IsExist property, this returns an int rather than a
		/// bool.
		/// </summary>
		public unsafe int IsExistMT ()
		{
			if (id_isExistMT == IntPtr.Zero)
				id_isExistMT = JNIEnv.GetMethodID (class_ref, "isExistMT", "()I");
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_isExistMT);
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
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Open ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_open;
		/// <summary>
		/// JNI signature "()Z".
		/// </summary>
		public unsafe bool Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_open);
			return __ret;
		}

		static Delegate cb_readBlock_BarrayB;
#pragma warning disable 0169
		static Delegate GetReadBlock_BarrayBHandler ()
		{
			if (cb_readBlock_BarrayB == null)
				cb_readBlock_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_I) n_ReadBlock_BarrayB);
			return cb_readBlock_BarrayB;
		}

		/// <summary>
		/// Buffer round trip like n_AddValue_BarrayB, so data the managed ReadBlock writes into p1
		/// is copied into the Java caller's array.
		/// </summary>
		static int n_ReadBlock_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadBlock (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_readBlock_BarrayB;
		/// <summary>
		/// JNI signature "(B[B)I". The length of p1 fixes the length of the Java array passed in,
		/// and whatever Java writes there is copied back into p1.
		/// </summary>
		public unsafe int ReadBlock (sbyte p0, byte[] p1)
		{
			if (id_readBlock_BarrayB == IntPtr.Zero)
				id_readBlock_BarrayB = JNIEnv.GetMethodID (class_ref, "readBlock", "(B[B)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readBlock_BarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_readBlockMT_BarrayB;
#pragma warning disable 0169
		static Delegate GetReadBlockMT_BarrayBHandler ()
		{
			if (cb_readBlockMT_BarrayB == null)
				cb_readBlockMT_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_I) n_ReadBlockMT_BarrayB);
			return cb_readBlockMT_BarrayB;
		}

		static int n_ReadBlockMT_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadBlockMT (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_readBlockMT_BarrayB;
		/// <summary>
		/// JNI signature "(B[B)I". It has the same in/out buffer handling as ReadBlock but calls
		/// the Java method readBlockMT.
		/// </summary>
		public unsafe int ReadBlockMT (sbyte p0, byte[] p1)
		{
			if (id_readBlockMT_BarrayB == IntPtr.Zero)
				id_readBlockMT_BarrayB = JNIEnv.GetMethodID (class_ref, "readBlockMT", "(B[B)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readBlockMT_BarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_readBlockX_B;
#pragma warning disable 0169
		static Delegate GetReadBlockX_BHandler ()
		{
			if (cb_readBlockX_B == null)
				cb_readBlockX_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadBlockX_B);
			return cb_readBlockX_B;
		}

		/// <summary>
		/// Returns the result array from the managed ReadBlockX to Java as a new local array.
		/// </summary>
		static IntPtr n_ReadBlockX_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.ReadBlockX (p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_readBlockX_B;
		/// <summary>
		/// JNI signature "(B)[B". Unlike ReadBlock, it returns a newly allocated array instead of
		/// filling a buffer supplied by the caller.
		/// </summary>
		public unsafe byte[] ReadBlockX (sbyte p0)
		{
			if (id_readBlockX_B == IntPtr.Zero)
				id_readBlockX_B = JNIEnv.GetMethodID (class_ref, "readBlockX", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readBlockX_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_reduceValue_BarrayB;
#pragma warning disable 0169
		static Delegate GetReduceValue_BarrayBHandler ()
		{
			if (cb_reduceValue_BarrayB == null)
				cb_reduceValue_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_I) n_ReduceValue_BarrayB);
			return cb_reduceValue_BarrayB;
		}

		static int n_ReduceValue_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReduceValue (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_reduceValue_BarrayB;
		/// <summary>
		/// JNI signature "(B[B)I". Same marshaling as AddValue: p1 is copied into a Java array,
		/// copied back after the call, then released.
		/// </summary>
		public unsafe int ReduceValue (sbyte p0, byte[] p1)
		{
			if (id_reduceValue_BarrayB == IntPtr.Zero)
				id_reduceValue_BarrayB = JNIEnv.GetMethodID (class_ref, "reduceValue", "(B[B)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_reduceValue_BarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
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

		static IntPtr n_Reset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.Reset (p0);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_reset_I;
		/// <summary>
		/// JNI signature "(I)[B". It has the same shape as ActivateTypeAOrIDCard: an int argument
		/// and a byte array copied out of the transferred result.
		/// </summary>
		public unsafe byte[] Reset (int p0)
		{
			if (id_reset_I == IntPtr.Zero)
				id_reset_I = JNIEnv.GetMethodID (class_ref, "reset", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_reset_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_writeBlock_BarrayB;
#pragma warning disable 0169
		static Delegate GetWriteBlock_BarrayBHandler ()
		{
			if (cb_writeBlock_BarrayB == null)
				cb_writeBlock_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_I) n_WriteBlock_BarrayB);
			return cb_writeBlock_BarrayB;
		}

		static int n_WriteBlock_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteBlock (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_writeBlock_BarrayB;
		/// <summary>
		/// JNI signature "(B[B)I". Like the other buffer methods, p1 is copied to Java and then
		/// copied back, so any change Java makes to it is seen by the caller.
		/// </summary>
		public unsafe int WriteBlock (sbyte p0, byte[] p1)
		{
			if (id_writeBlock_BarrayB == IntPtr.Zero)
				id_writeBlock_BarrayB = JNIEnv.GetMethodID (class_ref, "writeBlock", "(B[B)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_writeBlock_BarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_getCardType;
#pragma warning disable 0169
		static Delegate GetGetCardTypeHandler ()
		{
			if (cb_getCardType == null)
				cb_getCardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCardType);
			return cb_getCardType;
		}

		/// <summary>
		/// The Java getter getCardType maps to the CardType property on the managed side.
		/// </summary>
		static int n_GetCardType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CardType;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCardType;
		/// <summary>
		/// Each read calls getCardType "()I" in Java. Only the method ID is cached, never the
		/// value.
		/// </summary>
		public unsafe int CardType {
			get {
				if (id_getCardType == IntPtr.Zero)
					id_getCardType = JNIEnv.GetMethodID (class_ref, "getCardType", "()I");
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCardType);
				return __ret;
			}
		}

		static Delegate cb_isExist;
#pragma warning disable 0169
		static Delegate GetIsExistHandler ()
		{
			if (cb_isExist == null)
				cb_isExist = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExist);
			return cb_isExist;
		}

		/// <summary>
		/// Maps the Java method isExist to the IsExist property getter.
		/// </summary>
		static bool n_IsExist (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsExist;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isExist;
		/// <summary>
		/// Each read calls isExist "()Z" in Java. The result is not cached.
		/// </summary>
		public unsafe bool IsExist {
			get {
				if (id_isExist == IntPtr.Zero)
					id_isExist = JNIEnv.GetMethodID (class_ref, "isExist", "()Z");
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isExist);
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

		/// <summary>
		/// ToLocalJniHandle turns the managed IBinder into a local JNI reference that can be handed
		/// back to Java.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Rfcard.IAidlRFCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		/// <summary>
		/// The Java result is wrapped through GetObject with TransferLocalRef, which reuses an
		/// existing peer for the same object if there is one and releases the local reference.
		/// </summary>
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
