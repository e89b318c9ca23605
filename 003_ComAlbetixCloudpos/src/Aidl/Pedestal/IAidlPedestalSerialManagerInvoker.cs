/*
 * Lets managed code call a Java object that implements the pedestal serial manager interface, and
 * lets Java call into a managed implementation of the same interface. The constructor checks the
 * handle's Java type, then keeps a global reference to the object's runtime class. Every outgoing
 * call uses that reference to look up its method ID once and cache it, marshals its arguments,
 * invokes the Java method on the wrapped handle and wraps what comes back. The static n_ methods
 * run the other way: they rebuild the managed peer from the incoming handle, call the interface
 * member and return its result as a local JNI reference. The Get...Handler methods build and cache
 * the delegates that expose the n_ methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pedestal
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager", DoNotGenerateAcw=true)]
	internal class IAidlPedestalSerialManagerInvoker : global::Java.Lang.Object, IAidlPedestalSerialManager {
		/// <summary>
		/// Lookup table for the Java interface type. JniPeerMembers, java_class_ref and
		/// ThresholdType all read from it, and it uses the same Java type name as the Register
		/// attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager", typeof (IAidlPedestalSerialManagerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reference to the interface type itself, not to the object's concrete class. Within this
		/// class only Validate reads it, for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the per-instance class_ref, which is the wrapped object's concrete runtime
			// class, rather than the interface type held in _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It stays valid across JNI
		/// frames, unlike the local reference it is made from. It is set once in the constructor
		/// and cleared in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps a raw handle as the interface and lets the runtime supply the managed peer. The
		/// transfer value says whether the caller's reference is handed over or stays with the
		/// caller.
		/// </summary>
		public static IAidlPedestalSerialManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAidlPedestalSerialManager> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument list, before the handle is adopted.
		/// An object of the wrong Java type therefore throws InvalidCastException and is never
		/// wrapped. The message gives the actual class name and the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.albetix.cloudpos.aidl.pedestal.AidlPedestalSerialManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before base disposal, then zeroes it so that a second
		/// Dispose call skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAidlPedestalSerialManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lasts only until the current native
			// frame returns. The code promotes it to a global reference and deletes the local one,
			// which keeps one long-lived reference and frees the local slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is shared by all instances and stays null until its handler method is first
		/// asked for it.
		/// </summary>
		static Delegate cb_getCount;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshaling wrapper around n_GetCount only on the first request; later
		/// requests return the cached delegate.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCount);
			return cb_getCount;
		}

		/// <summary>
		/// Entry point for a Java call into a managed implementation. DoNotTransfer leaves the JNI
		/// frame as the owner of native__this, so the reference is only read here.
		/// </summary>
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Count;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCount;
		public unsafe int Count {
			get {
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCount);
				return __ret;
			}
		}

		static Delegate cb_enumSerialports;
#pragma warning disable 0169
		static Delegate GetEnumSerialportsHandler ()
		{
			if (cb_enumSerialports == null)
				cb_enumSerialports = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EnumSerialports);
			return cb_enumSerialports;
		}

		/// <summary>
		/// Converts the managed list into a Java list and returns it as a local reference, which
		/// then belongs to the calling Java frame.
		/// </summary>
		static IntPtr n_EnumSerialports (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> __ret = __this.EnumSerialports ();
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_enumSerialports;
		public unsafe global::System.Collections.Generic.IList<string> EnumSerialports ()
		{
			if (id_enumSerialports == IntPtr.Zero)
				id_enumSerialports = JNIEnv.GetMethodID (class_ref, "enumSerialports", "()Ljava/util/List;");
			// The signature ()Ljava/util/List; returns a java.util.List. TransferLocalRef passes
			// that local reference to the JavaList wrapper, which exposes it as IList<string>.
			global::System.Collections.Generic.IList<string> __ret = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_enumSerialports), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getSerialport_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSerialport_Ljava_lang_String_Handler ()
		{
			if (cb_getSerialport_Ljava_lang_String_ == null)
				cb_getSerialport_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSerialport_Ljava_lang_String_);
			return cb_getSerialport_Ljava_lang_String_;
		}

		static IntPtr n_GetSerialport_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string reference belongs to the JNI caller, so it is copied into a managed
			// string without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.GetSerialport (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSerialport_Ljava_lang_String_;
		public unsafe global::Android.OS.IBinder GetSerialport (string p0)
		{
			if (id_getSerialport_Ljava_lang_String_ == IntPtr.Zero)
				id_getSerialport_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSerialport", "(Ljava/lang/String;)Landroid/os/IBinder;");
			// The Java string must stay alive for the whole call. Its local reference is deleted
			// only after the result has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSerialport_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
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
			global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.AsBinder ();
			// Hands the managed binder back to the Java caller as a local JNI reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The returned binder's local reference is passed to the managed wrapper through
			// TransferLocalRef, so nothing is left to delete here.
			global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

#pragma warning restore 1591
