/*
 * Lets managed code call a Java object implementing the device-service interface, whose members
 * each return an IBinder for a peripheral such as the printer, PIN pad, card readers or serial
 * port. The constructor first checks that the handle is an instance of the interface class, then
 * keeps a global reference to the object's concrete class. Each member lazily resolves its Java
 * method ID against that class, caches it in a per-instance field, and wraps the returned local
 * reference as an IBinder. Dispose frees the class reference. The static n_ methods run the other
 * way, letting Java reach a managed implementation through lazily built delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/AidlDeviceService", DoNotGenerateAcw=true)]
	internal class IAidlDeviceServiceInvoker : global::Java.Lang.Object, IAidlDeviceService {
		/// <summary>
		/// Keyed to the interface's Java name, this table supplies the interface class for Validate
		/// and the managed type reported as ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/AidlDeviceService", typeof (IAidlDeviceServiceInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the interface class, not the object's concrete class, and only Validate uses it,
		/// for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Base-class JNI calls resolve against the object's concrete class held in class_ref
		/// rather than the interface, because methods are looked up on the class the object
		/// actually has.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType is the managed type from the peer-members table and is paired with
		/// ThresholdClass for base-class calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This global reference is owned by the instance: it is created in the constructor,
		/// deleted in Dispose, and used for every method-ID lookup below.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a handle; transfer says whether the caller's reference is
		/// handed over.
		/// </summary>
		public static IAidlDeviceService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlDeviceService> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, before the handle is stored. A Java object
		/// lacking the interface therefore throws InvalidCastException naming both classes, instead
		/// of producing an invoker whose first call would fail.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.AidlDeviceService"));
			return handle;
		}

		/// <summary>
		/// The zero check plus clearing the field means a repeated Dispose deletes the global
		/// reference only once. The reference is released before the base class drops the object
		/// handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlDeviceServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only until control returns to
			// Java. Promoting it to a global one lets the later method lookups use it, and the
			// local copy is freed at once so it does not hold a local-reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances and built on the first GetGetBuzzerHandler call; the cast fixes
		/// the native shape as (env, this) returning an object reference.
		/// </summary>
		static Delegate cb_getBuzzer;
#pragma warning disable 0169
		static Delegate GetGetBuzzerHandler ()
		{
			// Concurrent first calls may each build a delegate. Either one wraps the same method,
			// so whichever write lands last changes nothing.
			if (cb_getBuzzer == null)
				cb_getBuzzer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBuzzer);
			return cb_getBuzzer;
		}

		/// <summary>
		/// On the Java-to-managed path, this looks up the managed peer without taking ownership of
		/// Java's reference, reads Buzzer, and returns a new local reference that JNI passes back
		/// to Java. A null binder becomes a zero handle.
		/// </summary>
		static IntPtr n_GetBuzzer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.Buzzer;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance rather than static because the ID is resolved against this object's
		/// own class; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getBuzzer;
		public unsafe global::Android.OS.IBinder Buzzer {
			get {
				if (id_getBuzzer == IntPtr.Zero)
					id_getBuzzer = JNIEnv.GetMethodID (class_ref, "getBuzzer", "()Landroid/os/IBinder;");
				// TransferLocalRef hands the returned local reference to the wrapper, so it is
				// freed without an explicit delete, and a Java null yields a null IBinder.
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBuzzer), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		/// <summary>
		/// Uses the _JniMarshal_PPI_L shape, which carries one extra int argument, unlike the
		/// argument-less getters.
		/// </summary>
		static Delegate cb_getPSAMReader_I;
#pragma warning disable 0169
		static Delegate GetGetPSAMReader_IHandler ()
		{
			if (cb_getPSAMReader_I == null)
				cb_getPSAMReader_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetPSAMReader_I);
			return cb_getPSAMReader_I;
		}

		static IntPtr n_GetPSAMReader_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java is forwarded unchanged, with no range check on this side.
			global::Android.OS.IBinder __ret = __this.GetPSAMReader (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getPSAMReader_I;
		public unsafe global::Android.OS.IBinder GetPSAMReader (int p0)
		{
			if (id_getPSAMReader_I == IntPtr.Zero)
				id_getPSAMReader_I = JNIEnv.GetMethodID (class_ref, "getPSAMReader", "(I)Landroid/os/IBinder;");
			// One JValue slot holds the int argument. Stack allocation is enough because JNI only
			// reads the slot during the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The call runs on the object handle with the instance-cached ID. If Java throws, the
			// exception surfaces as a managed exception and no result is wrapped.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPSAMReader_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getCPUCard;
#pragma warning disable 0169
		static Delegate GetGetCPUCardHandler ()
		{
			if (cb_getCPUCard == null)
				cb_getCPUCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCPUCard);
			return cb_getCPUCard;
		}

		/// <summary>
		/// Follows the same flow as n_GetBuzzer. DoNotTransfer leaves Java's reference to this
		/// object untouched, since Java still owns it after the call.
		/// </summary>
		static IntPtr n_GetCPUCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.CPUCard;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getCPUCard;
		public unsafe global::Android.OS.IBinder CPUCard {
			get {
				// If the class has no getCPUCard with this exact signature, the lookup throws and
				// the field stays zero, so the next call tries again.
				if (id_getCPUCard == IntPtr.Zero)
					id_getCPUCard = JNIEnv.GetMethodID (class_ref, "getCPUCard", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCPUCard), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getCameraManager;
#pragma warning disable 0169
		static Delegate GetGetCameraManagerHandler ()
		{
			// Each handler getter guards only its own static field, so building one delegate never
			// builds the others.
			if (cb_getCameraManager == null)
				cb_getCameraManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCameraManager);
			return cb_getCameraManager;
		}

		static IntPtr n_GetCameraManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed CameraManager getter runs here, whatever class implements the interface
			// on the managed side.
			global::Android.OS.IBinder __ret = __this.CameraManager;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getCameraManager;
		public unsafe global::Android.OS.IBinder CameraManager {
			get {
				// Concurrent first calls may both look up the ID. Each stores the same value, so
				// the race only repeats the lookup.
				if (id_getCameraManager == IntPtr.Zero)
					id_getCameraManager = JNIEnv.GetMethodID (class_ref, "getCameraManager", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCameraManager), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getDecoder;
#pragma warning disable 0169
		static Delegate GetGetDecoderHandler ()
		{
			if (cb_getDecoder == null)
				cb_getDecoder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDecoder);
			return cb_getDecoder;
		}

		static IntPtr n_GetDecoder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.Decoder;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each of these ID fields starts at zero when an invoker is created, so a new invoker for
		/// the same Java object looks its IDs up again.
		/// </summary>
		IntPtr id_getDecoder;
		public unsafe global::Android.OS.IBinder Decoder {
			get {
				// The method name and descriptor must match the Java declaration exactly;
				// ()Landroid/os/IBinder; means no arguments and an IBinder result.
				if (id_getDecoder == IntPtr.Zero)
					id_getDecoder = JNIEnv.GetMethodID (class_ref, "getDecoder", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDecoder), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getEMVL2;
#pragma warning disable 0169
		static Delegate GetGetEMVL2Handler ()
		{
			if (cb_getEMVL2 == null)
				cb_getEMVL2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEMVL2);
			return cb_getEMVL2;
		}

		static IntPtr n_GetEMVL2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.EMVL2;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getEMVL2;
		public unsafe global::Android.OS.IBinder EMVL2 {
			get {
				// The looked-up name keeps the digit and capitals as getEMVL2, because Java method
				// names are case-sensitive.
				if (id_getEMVL2 == IntPtr.Zero)
					id_getEMVL2 = JNIEnv.GetMethodID (class_ref, "getEMVL2", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getEMVL2), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getInsertCardReader;
#pragma warning disable 0169
		static Delegate GetGetInsertCardReaderHandler ()
		{
			if (cb_getInsertCardReader == null)
				cb_getInsertCardReader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInsertCardReader);
			return cb_getInsertCardReader;
		}

		static IntPtr n_GetInsertCardReader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.InsertCardReader;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getInsertCardReader;
		public unsafe global::Android.OS.IBinder InsertCardReader {
			get {
				// Only the method ID is cached, never the returned binder, so each access makes a
				// fresh call into Java.
				if (id_getInsertCardReader == IntPtr.Zero)
					id_getInsertCardReader = JNIEnv.GetMethodID (class_ref, "getInsertCardReader", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInsertCardReader), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getLed;
#pragma warning disable 0169
		static Delegate GetGetLedHandler ()
		{
			if (cb_getLed == null)
				cb_getLed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLed);
			return cb_getLed;
		}

		static IntPtr n_GetLed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.Led;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getLed;
		public unsafe global::Android.OS.IBinder Led {
			get {
				if (id_getLed == IntPtr.Zero)
					id_getLed = JNIEnv.GetMethodID (class_ref, "getLed", "()Landroid/os/IBinder;");
				// Disposing this invoker does not dispose binders it has returned, since each
				// wrapper is a separate object.
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLed), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getMagCardReader;
#pragma warning disable 0169
		static Delegate GetGetMagCardReaderHandler ()
		{
			if (cb_getMagCardReader == null)
				cb_getMagCardReader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMagCardReader);
			return cb_getMagCardReader;
		}

		static IntPtr n_GetMagCardReader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's reference to the service object stays with Java; only the returned binder
			// gets a new local reference.
			global::Android.OS.IBinder __ret = __this.MagCardReader;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getMagCardReader;
		public unsafe global::Android.OS.IBinder MagCardReader {
			get {
				if (id_getMagCardReader == IntPtr.Zero)
					id_getMagCardReader = JNIEnv.GetMethodID (class_ref, "getMagCardReader", "()Landroid/os/IBinder;");
				// The cast to Java.Lang.Object reaches this invoker's JNI handle, the same object
				// Validate accepted.
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMagCardReader), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getPedestal;
#pragma warning disable 0169
		static Delegate GetGetPedestalHandler ()
		{
			if (cb_getPedestal == null)
				cb_getPedestal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPedestal);
			return cb_getPedestal;
		}

		static IntPtr n_GetPedestal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.Pedestal;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getPedestal;
		public unsafe global::Android.OS.IBinder Pedestal {
			get {
				// The lookup needs class_ref from the constructor. After Dispose that field is
				// zero, so calls belong before disposal.
				if (id_getPedestal == IntPtr.Zero)
					id_getPedestal = JNIEnv.GetMethodID (class_ref, "getPedestal", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPedestal), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		/// <summary>
		/// Like the PSAM reader entry, this delegate and the managed GetPinPad carry the int
		/// argument through to the Java call unchanged.
		/// </summary>
		static Delegate cb_getPinPad_I;
#pragma warning disable 0169
		static Delegate GetGetPinPad_IHandler ()
		{
			if (cb_getPinPad_I == null)
				cb_getPinPad_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetPinPad_I);
			return cb_getPinPad_I;
		}

		static IntPtr n_GetPinPad_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.GetPinPad (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getPinPad_I;
		public unsafe global::Android.OS.IBinder GetPinPad (int p0)
		{
			if (id_getPinPad_I == IntPtr.Zero)
				id_getPinPad_I = JNIEnv.GetMethodID (class_ref, "getPinPad", "(I)Landroid/os/IBinder;");
			JValue* __args = stackalloc JValue [1];
			// new JValue(p0) marks the slot as a Java int, matching the (I) in the descriptor.
			__args [0] = new JValue (p0);
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPinPad_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getPosTriggerStatus;
#pragma warning disable 0169
		static Delegate GetGetPosTriggerStatusHandler ()
		{
			if (cb_getPosTriggerStatus == null)
				cb_getPosTriggerStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPosTriggerStatus);
			return cb_getPosTriggerStatus;
		}

		static IntPtr n_GetPosTriggerStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.PosTriggerStatus;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getPosTriggerStatus;
		/// <summary>
		/// Although the name reads like a status value, the Java getter returns an IBinder like the
		/// others, so callers receive a binder rather than a status.
		/// </summary>
		public unsafe global::Android.OS.IBinder PosTriggerStatus {
			get {
				if (id_getPosTriggerStatus == IntPtr.Zero)
					id_getPosTriggerStatus = JNIEnv.GetMethodID (class_ref, "getPosTriggerStatus", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPosTriggerStatus), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getPrinter;
#pragma warning disable 0169
		static Delegate GetGetPrinterHandler ()
		{
			if (cb_getPrinter == null)
				cb_getPrinter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrinter);
			return cb_getPrinter;
		}

		static IntPtr n_GetPrinter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.Printer;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getPrinter;
		public unsafe global::Android.OS.IBinder Printer {
			get {
				if (id_getPrinter == IntPtr.Zero)
					id_getPrinter = JNIEnv.GetMethodID (class_ref, "getPrinter", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPrinter), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getRFIDReader;
#pragma warning disable 0169
		static Delegate GetGetRFIDReaderHandler ()
		{
			if (cb_getRFIDReader == null)
				cb_getRFIDReader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRFIDReader);
			return cb_getRFIDReader;
		}

		static IntPtr n_GetRFIDReader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.RFIDReader;
			// A null returned by the managed RFIDReader goes back to Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getRFIDReader;
		public unsafe global::Android.OS.IBinder RFIDReader {
			get {
				// RFIDReader, like the other properties here, has only a getter, so there is no
				// set path to Java.
				if (id_getRFIDReader == IntPtr.Zero)
					id_getRFIDReader = JNIEnv.GetMethodID (class_ref, "getRFIDReader", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRFIDReader), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getSerialPort_I;
#pragma warning disable 0169
		static Delegate GetGetSerialPort_IHandler ()
		{
			if (cb_getSerialPort_I == null)
				cb_getSerialPort_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetSerialPort_I);
			return cb_getSerialPort_I;
		}

		static IntPtr n_GetSerialPort_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.GetSerialPort (p0);
			// ToLocalJniHandle makes a new local reference owned by this callback's JNI frame, so
			// it is released when the call returns to Java.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSerialPort_I;
		/// <summary>
		/// Follows the same one-int pattern as GetPSAMReader and GetPinPad. The separate
		/// id_getSerialPort_I field gives this method its own cached lookup.
		/// </summary>
		public unsafe global::Android.OS.IBinder GetSerialPort (int p0)
		{
			if (id_getSerialPort_I == IntPtr.Zero)
				id_getSerialPort_I = JNIEnv.GetMethodID (class_ref, "getSerialPort", "(I)Landroid/os/IBinder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSerialPort_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getShellMonitor;
#pragma warning disable 0169
		static Delegate GetGetShellMonitorHandler ()
		{
			if (cb_getShellMonitor == null)
				cb_getShellMonitor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShellMonitor);
			return cb_getShellMonitor;
		}

		static IntPtr n_GetShellMonitor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.ShellMonitor;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getShellMonitor;
		public unsafe global::Android.OS.IBinder ShellMonitor {
			get {
				if (id_getShellMonitor == IntPtr.Zero)
					id_getShellMonitor = JNIEnv.GetMethodID (class_ref, "getShellMonitor", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getShellMonitor), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getSystemService;
#pragma warning disable 0169
		static Delegate GetGetSystemServiceHandler ()
		{
			if (cb_getSystemService == null)
				cb_getSystemService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemService);
			return cb_getSystemService;
		}

		static IntPtr n_GetSystemService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.SystemService;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSystemService;
		public unsafe global::Android.OS.IBinder SystemService {
			get {
				// This is a Java getSystemService with no arguments, not the Android Context
				// method that takes a name, and it is resolved on the service object's class.
				if (id_getSystemService == IntPtr.Zero)
					id_getSystemService = JNIEnv.GetMethodID (class_ref, "getSystemService", "()Landroid/os/IBinder;");
				global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSystemService), JniHandleOwnership.TransferLocalRef);
				// Returns whatever wrapper GetObject produces for the local reference; the Java
				// binder's concrete type does not change the declared IBinder result.
				return __ret;
			}
		}

		/// <summary>
		/// This is the callback side of asBinder, the Android IInterface method that returns the
		/// object's own binder rather than a peripheral's.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			// As with the other handlers, the delegate is kept in a static field so it stays alive
			// for as long as native code may call it.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.IAidlDeviceService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		/// <summary>
		/// Calls the Java asBinder on the wrapped object, resolving it lazily like the getters, and
		/// wraps the object's own binder.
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
