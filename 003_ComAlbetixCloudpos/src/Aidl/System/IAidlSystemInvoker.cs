/*
 * Lets managed code call a Java object that implements the AidlSystem interface through JNI, and
 * lets Java call back into a managed implementation of the same interface. The constructor checks
 * that the handle implements the interface, then keeps a global reference to the object's runtime
 * class. Each outbound member looks up its Java method ID against that class on first use, caches
 * it, packs the arguments into a stack JValue array, makes the call and deletes any local string
 * references it created. Each static n_ callback does the reverse: it finds the managed object,
 * converts the JNI arguments, calls the interface member and converts the result back into a JNI
 * value. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.System
{
	/// <summary>
	/// Binds this type to the existing Java interface name. With DoNotGenerateAcw=true, no Android
	/// callable wrapper is produced for the type, because it only wraps Java objects that already
	/// exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/system/AidlSystem", DoNotGenerateAcw=true)]
	internal class IAidlSystemInvoker : global::Java.Lang.Object, IAidlSystem {
		/// <summary>
		/// Member table keyed by the Java interface name. It is static, so every instance shares
		/// it, and it backs both JniPeerMembers and java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/system/AidlSystem", typeof (IAidlSystemInvoker));

		/// <summary>
		/// Gives the shared member table to the Java.Lang.Object base. It is hidden from debugger
		/// and editor listings because it supports the binding and is not part of the interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the interface class itself, not of the wrapped object's runtime class. Only
		/// Validate uses it, to test a handle before a wrapper is built.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the wrapped object's runtime class, held in class_ref, to the base class. Once
		/// Dispose has run, this value is zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in the member table, which is this invoker type
		/// because it was passed to XAPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object. It is created in the
		/// constructor and deleted in Dispose. Every method ID below is looked up against it, so
		/// calls resolve on the concrete class rather than on the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a JNI handle. The transfer value says whether the
		/// wrapper takes over the caller's local or global reference or leaves it with the caller.
		/// </summary>
		public static IAidlSystem GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlSystem> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException when the object does not implement the Java
			// interface. The message names the object's actual Java class next to the expected
			// interface name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.system.AidlSystem"));
			return handle;
		}

		/// <summary>
		/// Order matters: the class global reference is released here, before the base releases the
		/// object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose skips DeleteGlobalRef, so the same global
			// reference is never deleted twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated as the base constructor's argument. The type check therefore runs
		/// before the handle is bound to this wrapper, and a wrong handle never becomes a wrapper.
		/// </summary>
		public IAidlSystemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference so later calls can use it, and the local
			// one is then deleted to free its slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate for enableDropDownMenu. Because it lives in a static field, it
		/// is built once and stays reachable for the life of the process.
		/// </summary>
		static Delegate cb_enableDropDownMenu_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same one afterwards. The
		/// _JniMarshal_PPZ_Z shape matches n_EnableDropDownMenu_Z: environment and object pointers,
		/// one boolean in, one boolean out.
		/// </summary>
		static Delegate GetEnableDropDownMenu_ZHandler ()
		{
			if (cb_enableDropDownMenu_Z == null)
				cb_enableDropDownMenu_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_EnableDropDownMenu_Z);
			return cb_enableDropDownMenu_Z;
		}

		/// <summary>
		/// Entry point for Java calling into a managed implementation. The managed object behind
		/// native__this is resolved with DoNotTransfer because that reference still belongs to the
		/// JNI caller. The flag is forwarded and the result is returned unchanged.
		/// </summary>
		static bool n_EnableDropDownMenu_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EnableDropDownMenu (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache, where zero means not yet looked up. It is an instance field because
		/// each instance resolves the ID against its own class_ref.
		/// </summary>
		IntPtr id_enableDropDownMenu_Z;
		public unsafe bool EnableDropDownMenu (bool p0)
		{
			// On the first call this looks up enableDropDownMenu with signature (Z)Z, which takes
			// one boolean and returns a boolean. Later calls reuse the cached ID.
			if (id_enableDropDownMenu_Z == IntPtr.Zero)
				id_enableDropDownMenu_Z = JNIEnv.GetMethodID (class_ref, "enableDropDownMenu", "(Z)Z");
			// One JValue slot on the stack holds the single argument. It is released when the
			// method returns, so no cleanup follows the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enableDropDownMenu_Z, __args);
			return __ret;
		}

		static Delegate cb_enableHomeButton_Z;
#pragma warning disable 0169
		static Delegate GetEnableHomeButton_ZHandler ()
		{
			if (cb_enableHomeButton_Z == null)
				cb_enableHomeButton_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_EnableHomeButton_Z);
			return cb_enableHomeButton_Z;
		}

		/// <summary>
		/// Inbound counterpart: the boolean from Java goes to the managed EnableHomeButton, and its
		/// answer is returned to the Java caller.
		/// </summary>
		static bool n_EnableHomeButton_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EnableHomeButton (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_enableHomeButton_Z;
		/// <summary>
		/// Calls Java enableHomeButton(boolean) and returns its boolean. The cached ID and the
		/// stack argument slot follow the same rules as EnableDropDownMenu.
		/// </summary>
		public unsafe bool EnableHomeButton (bool p0)
		{
			if (id_enableHomeButton_Z == IntPtr.Zero)
				id_enableHomeButton_Z = JNIEnv.GetMethodID (class_ref, "enableHomeButton", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enableHomeButton_Z, __args);
			return __ret;
		}

		static Delegate cb_enablePowerButton_Z;
#pragma warning disable 0169
		static Delegate GetEnablePowerButton_ZHandler ()
		{
			if (cb_enablePowerButton_Z == null)
				cb_enablePowerButton_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_EnablePowerButton_Z);
			return cb_enablePowerButton_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the managed EnablePowerButton and returns its result. The
		/// native object reference is not taken over.
		/// </summary>
		static bool n_EnablePowerButton_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EnablePowerButton (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_enablePowerButton_Z;
		/// <summary>
		/// Calls Java enablePowerButton with signature (Z)Z. No JNI references are created, so
		/// nothing is deleted afterwards.
		/// </summary>
		public unsafe bool EnablePowerButton (bool p0)
		{
			if (id_enablePowerButton_Z == IntPtr.Zero)
				id_enablePowerButton_Z = JNIEnv.GetMethodID (class_ref, "enablePowerButton", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enablePowerButton_Z, __args);
			return __ret;
		}

		static Delegate cb_getUpdateFirmwareState_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUpdateFirmwareState_Ljava_lang_String_Handler ()
		{
			// Uses the _JniMarshal_PPL_I shape: one object handle (the string) in, an int out.
			if (cb_getUpdateFirmwareState_Ljava_lang_String_ == null)
				cb_getUpdateFirmwareState_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetUpdateFirmwareState_Ljava_lang_String_);
			return cb_getUpdateFirmwareState_Ljava_lang_String_;
		}

		static int n_GetUpdateFirmwareState_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string with DoNotTransfer, which leaves the
			// caller's reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetUpdateFirmwareState (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getUpdateFirmwareState_Ljava_lang_String_;
		public unsafe int GetUpdateFirmwareState (string p0)
		{
			if (id_getUpdateFirmwareState_Ljava_lang_String_ == IntPtr.Zero)
				id_getUpdateFirmwareState_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getUpdateFirmwareState", "(Ljava/lang/String;)I");
			// NewString creates a local reference for p0. It is deleted after CallIntMethod
			// returns, so repeated calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getUpdateFirmwareState_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_;
#pragma warning disable 0169
		static Delegate GetInstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_Handler ()
		{
			if (cb_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_ == null)
				cb_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_);
			return cb_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_;
		}

		static void n_InstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the observer handle as IInstallAppObserver without taking ownership. The
			// managed InstallApp receives that wrapper together with the converted path string.
			global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InstallApp (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_;
		public unsafe void InstallApp (string p0, global::Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserver p1)
		{
			// The signature ends in V, so the Java method returns nothing and CallVoidMethod is
			// used.
			if (id_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_ == IntPtr.Zero)
				id_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_ = JNIEnv.GetMethodID (class_ref, "installApp", "(Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/InstallAppObserver;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// A null observer is sent as a zero handle, which Java receives as null. Otherwise the
			// observer's own handle is passed; it stays owned by the observer, so only the string
			// reference is deleted after the call.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_installApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_reboot;
#pragma warning disable 0169
		static Delegate GetRebootHandler ()
		{
			if (cb_reboot == null)
				cb_reboot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reboot);
			return cb_reboot;
		}

		/// <summary>
		/// The inbound reboot call carries no arguments and returns nothing, so it only needs to
		/// resolve the managed object.
		/// </summary>
		static void n_Reboot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reboot ();
		}
#pragma warning restore 0169

		IntPtr id_reboot;
		public unsafe void Reboot ()
		{
			if (id_reboot == IntPtr.Zero)
				id_reboot = JNIEnv.GetMethodID (class_ref, "reboot", "()V");
			// With no arguments, no JValue array is allocated and the CallVoidMethod overload
			// without an argument pointer is used.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_reboot);
		}

		static Delegate cb_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_Z) n_SetAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The four strings arrive in Java parameter order and reach the managed SetAPN as p0 to p3
		/// in that same order. Each is copied without taking the caller's reference.
		/// </summary>
		static bool n_SetAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetAPN (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe bool SetAPN (string p0, string p1, string p2, string p3)
		{
			if (id_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAPN", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			// All four Java strings are created before the call and deleted only after it returns,
			// because the JValue slots hold their handles during the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Slot i holds native_pi, so SetAPN("a", "b", "c", "d") reaches Java as setAPN("a",
			// "b", "c", "d"). Swapping any two slots would swap the values Java receives.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		static Delegate cb_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_;
#pragma warning disable 0169
		static Delegate GetUninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_Handler ()
		{
			if (cb_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_ == null)
				cb_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_);
			return cb_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_;
		}

		static void n_UninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the observer as IUninstallAppObserver with DoNotTransfer, the same way as the
			// install callback.
			global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver p1 = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UninstallApp (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_;
		public unsafe void UninstallApp (string p0, global::Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserver p1)
		{
			// The signature
			// (Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/UninstallAppObserver;)V takes a
			// string and an observer and returns nothing.
			if (id_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_ == IntPtr.Zero)
				id_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_ = JNIEnv.GetMethodID (class_ref, "uninstallApp", "(Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/UninstallAppObserver;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// Same null rule as InstallApp: a null IUninstallAppObserver becomes a zero handle,
			// and the observer keeps ownership of its own handle.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_uninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_update_I;
#pragma warning disable 0169
		static Delegate GetUpdate_IHandler ()
		{
			if (cb_update_I == null)
				cb_update_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Update_I);
			return cb_update_I;
		}

		/// <summary>
		/// The int arrives as a plain value, with no JNI reference to convert or release.
		/// </summary>
		static void n_Update_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0);
		}
#pragma warning restore 0169

		IntPtr id_update_I;
		public unsafe void Update (int p0)
		{
			if (id_update_I == IntPtr.Zero)
				id_update_I = JNIEnv.GetMethodID (class_ref, "update", "(I)V");
			// The int goes straight into a JValue. No JNI reference is created, so nothing needs
			// deleting after the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_update_I, __args);
		}

		static Delegate cb_updateFirmware_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateFirmware_ILjava_lang_String_Handler ()
		{
			if (cb_updateFirmware_ILjava_lang_String_ == null)
				cb_updateFirmware_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_UpdateFirmware_ILjava_lang_String_);
			return cb_updateFirmware_ILjava_lang_String_;
		}

		/// <summary>
		/// The _JniMarshal_PPIL_L shape takes an int and a string handle and returns an object
		/// handle.
		/// </summary>
		static IntPtr n_UpdateFirmware_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.UpdateFirmware (p0, p1);
			// The managed result becomes a new Java string, and its local reference is handed back
			// to the Java caller as the return value.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_updateFirmware_ILjava_lang_String_;
		public unsafe string UpdateFirmware (int p0, string p1)
		{
			// The signature (ILjava/lang/String;)Ljava/lang/String; puts the int first and the
			// string second, and returns a string.
			if (id_updateFirmware_ILjava_lang_String_ == IntPtr.Zero)
				id_updateFirmware_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateFirmware", "(ILjava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// Slot order follows that signature: slot 0 holds the int and slot 1 holds the string
			// handle.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// CallObjectMethod returns a local reference to the result string. TransferLocalRef
			// lets GetString delete that reference after copying it, so only native_p1 needs an
			// explicit delete.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_updateFirmware_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_updateSysTime_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateSysTime_Ljava_lang_String_Handler ()
		{
			if (cb_updateSysTime_Ljava_lang_String_ == null)
				cb_updateSysTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_UpdateSysTime_Ljava_lang_String_);
			return cb_updateSysTime_Ljava_lang_String_;
		}

		static bool n_UpdateSysTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the string argument, calls the managed UpdateSysTime and returns its boolean
			// to Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateSysTime (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_updateSysTime_Ljava_lang_String_;
		public unsafe bool UpdateSysTime (string p0)
		{
			if (id_updateSysTime_Ljava_lang_String_ == IntPtr.Zero)
				id_updateSysTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateSysTime", "(Ljava/lang/String;)Z");
			// Follows the same create-call-delete order for the single string as
			// GetUpdateFirmwareState, but reads a boolean result.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_updateSysTime_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Every string getter below uses the _JniMarshal_PP_L shape: no arguments beyond the
		/// environment and object pointers, and one object handle returned.
		/// </summary>
		static Delegate cb_getAndroidKernelVersion;
#pragma warning disable 0169
		static Delegate GetGetAndroidKernelVersionHandler ()
		{
			if (cb_getAndroidKernelVersion == null)
				cb_getAndroidKernelVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidKernelVersion);
			return cb_getAndroidKernelVersion;
		}

		/// <summary>
		/// Reads the managed property and returns it to Java as a newly created string reference.
		/// </summary>
		static IntPtr n_GetAndroidKernelVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.AndroidKernelVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getAndroidKernelVersion;
		/// <summary>
		/// Read-only property backed by the Java method getAndroidKernelVersion. The Java get
		/// prefix is dropped from the managed name.
		/// </summary>
		public unsafe string AndroidKernelVersion {
			get {
				// Each get makes a fresh Java call. Only the method ID is cached, never the
				// returned string, so a changed value on the Java side shows up on the next read.
				if (id_getAndroidKernelVersion == IntPtr.Zero)
					id_getAndroidKernelVersion = JNIEnv.GetMethodID (class_ref, "getAndroidKernelVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAndroidKernelVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getAndroidOsVersion;
#pragma warning disable 0169
		static Delegate GetGetAndroidOsVersionHandler ()
		{
			if (cb_getAndroidOsVersion == null)
				cb_getAndroidOsVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidOsVersion);
			return cb_getAndroidOsVersion;
		}

		/// <summary>
		/// Inbound getter for the OS version, built the same way as the kernel version callback.
		/// </summary>
		static IntPtr n_GetAndroidOsVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.AndroidOsVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getAndroidOsVersion;
		public unsafe string AndroidOsVersion {
			get {
				// Looks up getAndroidOsVersion with signature ()Ljava/lang/String;, which takes no
				// arguments and returns a string.
				if (id_getAndroidOsVersion == IntPtr.Zero)
					id_getAndroidOsVersion = JNIEnv.GetMethodID (class_ref, "getAndroidOsVersion", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local reference to GetString, which releases
				// it once the managed string has been made.
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAndroidOsVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getCurSdkVersion;
#pragma warning disable 0169
		static Delegate GetGetCurSdkVersionHandler ()
		{
			if (cb_getCurSdkVersion == null)
				cb_getCurSdkVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurSdkVersion);
			return cb_getCurSdkVersion;
		}

		/// <summary>
		/// Returns the managed CurSdkVersion to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetCurSdkVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.CurSdkVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getCurSdkVersion;
		public unsafe string CurSdkVersion {
			get {
				// CurSdkVersion maps to Java getCurSdkVersion and is resolved once per instance.
				if (id_getCurSdkVersion == IntPtr.Zero)
					id_getCurSdkVersion = JNIEnv.GetMethodID (class_ref, "getCurSdkVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCurSdkVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getDriverVersion;
#pragma warning disable 0169
		static Delegate GetGetDriverVersionHandler ()
		{
			if (cb_getDriverVersion == null)
				cb_getDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDriverVersion);
			return cb_getDriverVersion;
		}

		/// <summary>
		/// Converts the managed DriverVersion value into a Java string for the caller.
		/// </summary>
		static IntPtr n_GetDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.DriverVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getDriverVersion;
		public unsafe string DriverVersion {
			get {
				// DriverVersion calls Java getDriverVersion on every read and returns the copied
				// string.
				if (id_getDriverVersion == IntPtr.Zero)
					id_getDriverVersion = JNIEnv.GetMethodID (class_ref, "getDriverVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDriverVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getHardWireVersion;
#pragma warning disable 0169
		static Delegate GetGetHardWireVersionHandler ()
		{
			if (cb_getHardWireVersion == null)
				cb_getHardWireVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHardWireVersion);
			return cb_getHardWireVersion;
		}

		/// <summary>
		/// Inbound getter for HardWireVersion, which keeps the spelling of the Java method name
		/// getHardWireVersion.
		/// </summary>
		static IntPtr n_GetHardWireVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.HardWireVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getHardWireVersion;
		public unsafe string HardWireVersion {
			get {
				// HardWireVersion uses the same cached-ID and TransferLocalRef pattern as the
				// other string getters.
				if (id_getHardWireVersion == IntPtr.Zero)
					id_getHardWireVersion = JNIEnv.GetMethodID (class_ref, "getHardWireVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHardWireVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getICCID;
#pragma warning disable 0169
		static Delegate GetGetICCIDHandler ()
		{
			if (cb_getICCID == null)
				cb_getICCID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetICCID);
			return cb_getICCID;
		}

		/// <summary>
		/// Returns the managed ICCID value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetICCID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.ICCID;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getICCID;
		public unsafe string ICCID {
			get {
				// ICCID maps to Java getICCID with no arguments.
				if (id_getICCID == IntPtr.Zero)
					id_getICCID = JNIEnv.GetMethodID (class_ref, "getICCID", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getICCID), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getIMEI;
#pragma warning disable 0169
		static Delegate GetGetIMEIHandler ()
		{
			if (cb_getIMEI == null)
				cb_getIMEI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIMEI);
			return cb_getIMEI;
		}

		/// <summary>
		/// Returns the managed IMEI value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetIMEI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.IMEI;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getIMEI;
		public unsafe string IMEI {
			get {
				// IMEI maps to Java getIMEI. The result is copied into a managed string and the
				// JNI reference is released.
				if (id_getIMEI == IntPtr.Zero)
					id_getIMEI = JNIEnv.GetMethodID (class_ref, "getIMEI", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIMEI), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getIMSI;
#pragma warning disable 0169
		static Delegate GetGetIMSIHandler ()
		{
			if (cb_getIMSI == null)
				cb_getIMSI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIMSI);
			return cb_getIMSI;
		}

		/// <summary>
		/// Returns the managed IMSI value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetIMSI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.IMSI;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getIMSI;
		public unsafe string IMSI {
			get {
				// IMSI maps to Java getIMSI and is read fresh on each get.
				if (id_getIMSI == IntPtr.Zero)
					id_getIMSI = JNIEnv.GetMethodID (class_ref, "getIMSI", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIMSI), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getKsn;
#pragma warning disable 0169
		static Delegate GetGetKsnHandler ()
		{
			if (cb_getKsn == null)
				cb_getKsn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKsn);
			return cb_getKsn;
		}

		/// <summary>
		/// Returns the managed Ksn value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetKsn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.Ksn;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getKsn;
		public unsafe string Ksn {
			get {
				// Ksn maps to Java getKsn. The method ID is stored in id_getKsn after the first
				// lookup.
				if (id_getKsn == IntPtr.Zero)
					id_getKsn = JNIEnv.GetMethodID (class_ref, "getKsn", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKsn), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getLKLOSSpecsVersion;
#pragma warning disable 0169
		static Delegate GetGetLKLOSSpecsVersionHandler ()
		{
			if (cb_getLKLOSSpecsVersion == null)
				cb_getLKLOSSpecsVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLKLOSSpecsVersion);
			return cb_getLKLOSSpecsVersion;
		}

		/// <summary>
		/// Returns the managed LKLOSSpecsVersion value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetLKLOSSpecsVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.LKLOSSpecsVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getLKLOSSpecsVersion;
		public unsafe string LKLOSSpecsVersion {
			get {
				// LKLOSSpecsVersion maps to Java getLKLOSSpecsVersion, with the name kept as it
				// stands.
				if (id_getLKLOSSpecsVersion == IntPtr.Zero)
					id_getLKLOSSpecsVersion = JNIEnv.GetMethodID (class_ref, "getLKLOSSpecsVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLKLOSSpecsVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getManufacture;
#pragma warning disable 0169
		static Delegate GetGetManufactureHandler ()
		{
			if (cb_getManufacture == null)
				cb_getManufacture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacture);
			return cb_getManufacture;
		}

		/// <summary>
		/// Returns the managed Manufacture value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetManufacture (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.Manufacture;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getManufacture;
		public unsafe string Manufacture {
			get {
				// Manufacture maps to Java getManufacture with signature ()Ljava/lang/String;.
				if (id_getManufacture == IntPtr.Zero)
					id_getManufacture = JNIEnv.GetMethodID (class_ref, "getManufacture", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getManufacture), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getModel;
#pragma warning disable 0169
		static Delegate GetGetModelHandler ()
		{
			if (cb_getModel == null)
				cb_getModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModel);
			return cb_getModel;
		}

		/// <summary>
		/// Returns the managed Model value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.Model;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getModel;
		public unsafe string Model {
			get {
				// Model maps to Java getModel and is looked up against the runtime class in
				// class_ref.
				if (id_getModel == IntPtr.Zero)
					id_getModel = JNIEnv.GetMethodID (class_ref, "getModel", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getModel), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getRomVersion;
#pragma warning disable 0169
		static Delegate GetGetRomVersionHandler ()
		{
			if (cb_getRomVersion == null)
				cb_getRomVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRomVersion);
			return cb_getRomVersion;
		}

		/// <summary>
		/// Returns the managed RomVersion value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetRomVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.RomVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getRomVersion;
		public unsafe string RomVersion {
			get {
				// RomVersion maps to Java getRomVersion and follows the same call-and-copy steps.
				if (id_getRomVersion == IntPtr.Zero)
					id_getRomVersion = JNIEnv.GetMethodID (class_ref, "getRomVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRomVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getSecurityDriverVersion;
#pragma warning disable 0169
		static Delegate GetGetSecurityDriverVersionHandler ()
		{
			if (cb_getSecurityDriverVersion == null)
				cb_getSecurityDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSecurityDriverVersion);
			return cb_getSecurityDriverVersion;
		}

		/// <summary>
		/// Returns the managed SecurityDriverVersion value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetSecurityDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.SecurityDriverVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSecurityDriverVersion;
		public unsafe string SecurityDriverVersion {
			get {
				// SecurityDriverVersion maps to Java getSecurityDriverVersion and is resolved once
				// per instance.
				if (id_getSecurityDriverVersion == IntPtr.Zero)
					id_getSecurityDriverVersion = JNIEnv.GetMethodID (class_ref, "getSecurityDriverVersion", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSecurityDriverVersion), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getSerialNo;
#pragma warning disable 0169
		static Delegate GetGetSerialNoHandler ()
		{
			if (cb_getSerialNo == null)
				cb_getSerialNo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNo);
			return cb_getSerialNo;
		}

		/// <summary>
		/// Returns the managed SerialNo value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetSerialNo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.SerialNo;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSerialNo;
		public unsafe string SerialNo {
			get {
				// SerialNo maps to Java getSerialNo. Each read calls Java again.
				if (id_getSerialNo == IntPtr.Zero)
					id_getSerialNo = JNIEnv.GetMethodID (class_ref, "getSerialNo", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSerialNo), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getStoragePath;
#pragma warning disable 0169
		static Delegate GetGetStoragePathHandler ()
		{
			if (cb_getStoragePath == null)
				cb_getStoragePath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStoragePath);
			return cb_getStoragePath;
		}

		/// <summary>
		/// Returns the managed StoragePath value to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetStoragePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.StoragePath;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getStoragePath;
		public unsafe string StoragePath {
			get {
				// StoragePath maps to Java getStoragePath, the last of the string getters.
				if (id_getStoragePath == IntPtr.Zero)
					id_getStoragePath = JNIEnv.GetMethodID (class_ref, "getStoragePath", "()Ljava/lang/String;");
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStoragePath), JniHandleOwnership.TransferLocalRef);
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
		/// Returns the managed binder to Java. ToLocalJniHandle turns the managed IBinder into a
		/// local JNI handle for the caller.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.System.IAidlSystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The signature ()Landroid/os/IBinder; returns an object, so the result is wrapped as
			// an IBinder instead of being read as a string.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// GetObject with TransferLocalRef takes over the local reference returned by asBinder.
			// The wrapper then owns it, so no DeleteLocalRef follows.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
