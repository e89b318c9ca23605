/*
 * Wraps a Java object that implements the serial-port AIDL interface so managed code can call it,
 * and lets Java call a managed implementation of the same interface. Each outgoing call looks up
 * its Java method ID once per instance against the object's own class. It then packs the arguments
 * into a stack-allocated JValue array, calls through JNI and converts the result back. Incoming
 * calls enter through the static n_ methods, whose delegates the Get…Handler methods build lazily
 * and cache in static fields. The global class reference taken in the constructor is shared by
 * every outgoing call and is released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Serialport
{
	/// <summary>
	/// Binds this class to the Java interface name. DoNotGenerateAcw means no Java-side callable
	/// wrapper is produced, because this class only wraps Java instances that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/serialport/AidlSerialport", DoNotGenerateAcw=true)]
	internal class IAidlSerialportInvoker : global::Java.Lang.Object, IAidlSerialport {
		/// <summary>
		/// Peer metadata keyed on the Java interface name, so it describes the interface class and
		/// not the class of any particular wrapped instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/serialport/AidlSerialport", typeof (IAidlSerialportInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the interface class itself. Validate uses it for the instance-of check before
		/// any per-instance state exists.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the wrapped instance's runtime class from class_ref rather than the interface
		/// class, so base lookups resolve against the class that implements the methods.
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
		/// Global reference to the wrapped object's runtime class. The constructor creates it and
		/// Dispose deletes it, and every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reuses an existing managed peer for handle or creates one. transfer decides whether the
		/// caller's JNI reference is taken over or left with the caller.
		/// </summary>
		public static IAidlSerialport GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlSerialport> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle. A Java object whose class is not an
		/// instance of the interface is rejected with InvalidCastException naming both the actual
		/// and the expected type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.serialport.AidlSerialport"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base disposes the object handle. Resetting the
		/// field to Zero makes a second Dispose skip DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a failed check throws before the
		/// object takes ownership of handle.
		/// </summary>
		public IAidlSerialportInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference for later calls and the local one is
			// deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for n_Close, built on first request and then reused. Holding it in a static
		/// field keeps it reachable while Java can still call through it.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point for Java calling close on a managed implementation. DoNotTransfer leaves
		/// native__this owned by the Java caller.
		/// </summary>
		static bool n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Close ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, Zero until the first call. It is per instance because it is looked up
		/// against that instance's class_ref.
		/// </summary>
		IntPtr id_close;
		public unsafe bool Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_close);
			return __ret;
		}

		static Delegate cb_init_IBBB;
#pragma warning disable 0169
		static Delegate GetInit_IBBBHandler ()
		{
			if (cb_init_IBBB == null)
				cb_init_IBBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIBBB_Z) n_Init_IBBB);
			return cb_init_IBBB;
		}

		static bool n_Init_IBBB (IntPtr jnienv, IntPtr native__this, int p0, sbyte p1, sbyte p2, sbyte p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Init (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_init_IBBB;
		/// <summary>
		/// Java byte is signed, so the three sbyte arguments carry -128 to 127; a byte value of
		/// 0xFF is passed as -1. The four JValues follow the order of the (IBBB) signature.
		/// </summary>
		public unsafe bool Init (int p0, sbyte p1, sbyte p2, sbyte p3)
		{
			if (id_init_IBBB == IntPtr.Zero)
				id_init_IBBB = JNIEnv.GetMethodID (class_ref, "init", "(IBBB)Z");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_init_IBBB, __args);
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
			global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		static Delegate cb_readData_I;
#pragma warning disable 0169
		static Delegate GetReadData_IHandler ()
		{
			if (cb_readData_I == null)
				cb_readData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ReadData_I);
			return cb_readData_I;
		}

		static IntPtr n_ReadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.ReadData (p0);
			// Copies the managed result into a new Java byte array and returns its local reference
			// to the Java caller.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		IntPtr id_readData_I;
		public unsafe byte[] ReadData (int p0)
		{
			if (id_readData_I == IntPtr.Zero)
				id_readData_I = JNIEnv.GetMethodID (class_ref, "readData", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef lets GetArray take over and release the local reference that
			// readData returns once its bytes are copied into a managed array.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readData_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static Delegate cb_sendData_arrayBI;
#pragma warning disable 0169
		static Delegate GetSendData_arrayBIHandler ()
		{
			if (cb_sendData_arrayBI == null)
				cb_sendData_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_SendData_arrayBI);
			return cb_sendData_arrayBI;
		}

		static bool n_SendData_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed array without taking ownership of the caller's
			// reference.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.SendData (p0, p1);
			// Writes any changes the managed SendData made to p0 back into the caller's Java
			// array, so in-place edits are visible on the Java side.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_sendData_arrayBI;
		public unsafe bool SendData (byte[] p0, int p1)
		{
			if (id_sendData_arrayBI == IntPtr.Zero)
				id_sendData_arrayBI = JNIEnv.GetMethodID (class_ref, "sendData", "([BI)Z");
			// Copies p0 into a new Java array that is passed as the first argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_sendData_arrayBI, __args);
			// After the call the Java array's contents are copied back into p0, so changes the
			// Java side made to the buffer appear in the caller's array. The local reference is
			// deleted inside this branch.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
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
			global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// ToLocalJniHandle hands the Java caller a local reference to the binder's Java
			// object.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// GetObject takes over the returned local reference and wraps it as a managed IBinder,
			// or reuses an existing peer.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
