/*
 * Wraps an existing Java parcelable class through JNI so managed code can create instances and
 * read or change them. Each property and method forwards to the Java member with the matching
 * signature through the shared `_members` lookup. The static `n_` callbacks and the
 * `Get...Handler` factories carry calls the other way, so a call made from Java on a managed
 * subclass reaches the managed override. Constructors build the Java object only when no handle
 * exists yet. Byte arrays are copied into a temporary Java array and copied back afterwards, so
 * changes Java makes to them appear in the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Albetix.Cloudpos.Aidl.Emv {
	/// <summary>
	/// DoNotGenerateAcw binds this type to the Java class that already exists under this name, so
	/// no Java wrapper class is generated for it.
	/// </summary>
	[Register ("com/albetix/cloudpos/aidl/emv/EmvTransData", DoNotGenerateAcw=true)]
	public class EmvTransData : Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Used when wrapping a Java object that already exists; `transfer` says whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected EmvTransData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The eight arguments follow the JNI signature in order: two bytes, three booleans, two
		/// bytes, then a byte array. Swapping any two of them would pass the value to the wrong
		/// Java parameter.
		/// </summary>
		[Register (".ctor", "(BBZZZBB[B)V", "")]
		public unsafe EmvTransData (sbyte p0, sbyte p1, bool p2, bool p3, bool p4, sbyte p5, sbyte p6, byte[] p7) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object first and is only
			// activating its managed peer; building a second Java instance here would orphan the
			// first one.
			if (Handle != IntPtr.Zero)
				return;

			// `p7` is copied into a new Java byte array held as a local reference; the finally
			// block releases it.
			IntPtr native_p7 = JNIEnv.NewArray (p7);
			try {
				// One slot for each parameter, filled in the same order as the signature string;
				// stackalloc keeps the buffer off the managed heap for the length of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (native_p7);
				// Passing GetType() lets a managed subclass create its own Java counterpart.
				// SetHandle must run before FinishCreateInstance, which invokes the Java
				// constructor, so the wrapper already owns the new reference while that
				// constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(BBZZZBB[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(BBZZZBB[B)V", this, __args);
			} finally {
				// Whatever the Java constructor wrote into the array is copied back into `p7`
				// before the local reference is deleted. When `p7` is null, both steps are
				// skipped.
				if (p7 != null) {
					JNIEnv.CopyArray (native_p7, p7);
					JNIEnv.DeleteLocalRef (native_p7);
				}
				// Keeps `p7` reachable until the native call and the copy-back have finished.
				GC.KeepAlive (p7);
			}
		}

		/// <summary>
		/// A null `p0` is passed to Java as a null reference instead of failing here.
		/// </summary>
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe EmvTransData (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper alive so its handle stays valid for the whole Java
				// call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Follows the same create, set-handle, finish sequence as the other constructors, with no
		/// argument buffer because the signature takes nothing.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe EmvTransData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI class reference of the bound Java class, read from the same `_members` lookup as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Calls the static Java getCreator on every read and wraps the returned object; the result
		/// is not cached here.
		/// </summary>
		public static unsafe global::Android.OS.IParcelableCreator Creator {
			[Register ("getCreator", "()Landroid/os/Parcelable$Creator;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticMethods.InvokeObjectMethod ("getCreator.()Landroid/os/Parcelable$Creator;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the delegate that Java calls for isEcashEnable on a managed subclass; it is null
		/// until its handler factory is first asked for it.
		/// </summary>
		static Delegate cb_isEcashEnable;

		#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this factory through the name in the getter's Register attribute. It
		/// builds the delegate once and keeps it in the static field, so every registration gets
		/// the same reachable instance.
		/// </summary>
		static Delegate GetIsEcashEnableHandler ()
		{
			if (cb_isEcashEnable == null)
				cb_isEcashEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEcashEnable);
			return cb_isEcashEnable;
		}

		/// <summary>
		/// Entry point from Java: it looks up the managed wrapper for the Java object without
		/// taking ownership of the reference and reads the managed property, so a subclass override
		/// runs.
		/// </summary>
		static bool n_IsEcashEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EcashEnable;
		}
		#pragma warning restore 0169

		static Delegate cb_setEcashEnable_Z;

		/// <summary>
		/// Each getter and setter calls the Java method virtually, so a Java subclass override also
		/// takes effect.
		/// </summary>
		public virtual unsafe bool EcashEnable {
			[Register ("isEcashEnable", "()Z", "GetIsEcashEnableHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEcashEnable.()Z", this, null);
			}
			[Register ("setEcashEnable", "(Z)V", "GetSetEcashEnable_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEcashEnable.(Z)V", this, __args);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setter callback in the same way as the getter factory.
		/// </summary>
		static Delegate GetSetEcashEnable_ZHandler ()
		{
			if (cb_setEcashEnable_Z == null)
				cb_setEcashEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEcashEnable_Z);
			return cb_setEcashEnable_Z;
		}

		/// <summary>
		/// Writes a value that came from Java through the managed setter, which lets a managed
		/// subclass override the setter.
		/// </summary>
		static void n_SetEcashEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EcashEnable = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_getEmvFlow;

		#pragma warning disable 0169
		static Delegate GetGetEmvFlowHandler ()
		{
			if (cb_getEmvFlow == null)
				cb_getEmvFlow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetEmvFlow);
			return cb_getEmvFlow;
		}

		/// <summary>
		/// Java byte maps to sbyte, so the value lies in -128..127; a Java byte of 0x80 arrives
		/// here as -128.
		/// </summary>
		static sbyte n_GetEmvFlow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EmvFlow;
		}
		#pragma warning restore 0169

		static Delegate cb_setEmvFlow_B;

		/// <summary>
		/// Read and written as a signed byte. To send 200, a caller must pass
		/// unchecked((sbyte)200), which is -56 and has the same bit pattern.
		/// </summary>
		public virtual unsafe sbyte EmvFlow {
			[Register ("getEmvFlow", "()B", "GetGetEmvFlowHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getEmvFlow.()B", this, null);
			}
			[Register ("setEmvFlow", "(B)V", "GetSetEmvFlow_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEmvFlow.(B)V", this, __args);
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetEmvFlow_BHandler ()
		{
			if (cb_setEmvFlow_B == null)
				cb_setEmvFlow_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetEmvFlow_B);
			return cb_setEmvFlow_B;
		}

		/// <summary>
		/// Passes a byte received from Java unchanged to the managed setter.
		/// </summary>
		static void n_SetEmvFlow_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EmvFlow = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_isForceOnline;

		#pragma warning disable 0169
		static Delegate GetIsForceOnlineHandler ()
		{
			if (cb_isForceOnline == null)
				cb_isForceOnline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsForceOnline);
			return cb_isForceOnline;
		}

		/// <summary>
		/// Returns the managed property to Java; the JNI boolean conversion is handled by the
		/// marshal delegate type.
		/// </summary>
		static bool n_IsForceOnline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForceOnline;
		}
		#pragma warning restore 0169

		static Delegate cb_setForceOnline_Z;

		/// <summary>
		/// Works like EcashEnable, but against the isForceOnline and setForceOnline Java methods.
		/// </summary>
		public virtual unsafe bool ForceOnline {
			[Register ("isForceOnline", "()Z", "GetIsForceOnlineHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isForceOnline.()Z", this, null);
			}
			[Register ("setForceOnline", "(Z)V", "GetSetForceOnline_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setForceOnline.(Z)V", this, __args);
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetForceOnline_ZHandler ()
		{
			if (cb_setForceOnline_Z == null)
				cb_setForceOnline_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetForceOnline_Z);
			return cb_setForceOnline_Z;
		}

		static void n_SetForceOnline_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForceOnline = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_getRequestAmtPosition;

		#pragma warning disable 0169
		static Delegate GetGetRequestAmtPositionHandler ()
		{
			if (cb_getRequestAmtPosition == null)
				cb_getRequestAmtPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetRequestAmtPosition);
			return cb_getRequestAmtPosition;
		}

		/// <summary>
		/// Same getter bridge as the other byte properties, here for getRequestAmtPosition.
		/// </summary>
		static sbyte n_GetRequestAmtPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequestAmtPosition;
		}
		#pragma warning restore 0169

		static Delegate cb_setRequestAmtPosition_B;

		/// <summary>
		/// A signed byte property read and written through getRequestAmtPosition and
		/// setRequestAmtPosition.
		/// </summary>
		public virtual unsafe sbyte RequestAmtPosition {
			[Register ("getRequestAmtPosition", "()B", "GetGetRequestAmtPositionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getRequestAmtPosition.()B", this, null);
			}
			[Register ("setRequestAmtPosition", "(B)V", "GetSetRequestAmtPosition_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRequestAmtPosition.(B)V", this, __args);
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetRequestAmtPosition_BHandler ()
		{
			if (cb_setRequestAmtPosition_B == null)
				cb_setRequestAmtPosition_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetRequestAmtPosition_B);
			return cb_setRequestAmtPosition_B;
		}

		static void n_SetRequestAmtPosition_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestAmtPosition = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_getSlotType;

		#pragma warning disable 0169
		static Delegate GetGetSlotTypeHandler ()
		{
			if (cb_getSlotType == null)
				cb_getSlotType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetSlotType);
			return cb_getSlotType;
		}

		/// <summary>
		/// Returns the managed SlotType so Java callers see any override of it.
		/// </summary>
		static sbyte n_GetSlotType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SlotType;
		}
		#pragma warning restore 0169

		static Delegate cb_setSlotType_B;

		/// <summary>
		/// A signed byte property backed by the Java getSlotType and setSlotType methods.
		/// </summary>
		public virtual unsafe sbyte SlotType {
			[Register ("getSlotType", "()B", "GetGetSlotTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getSlotType.()B", this, null);
			}
			[Register ("setSlotType", "(B)V", "GetSetSlotType_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSlotType.(B)V", this, __args);
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetSlotType_BHandler ()
		{
			if (cb_setSlotType_B == null)
				cb_setSlotType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetSlotType_B);
			return cb_setSlotType_B;
		}

		static void n_SetSlotType_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SlotType = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_isSmEnable;

		#pragma warning disable 0169
		static Delegate GetIsSmEnableHandler ()
		{
			if (cb_isSmEnable == null)
				cb_isSmEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSmEnable);
			return cb_isSmEnable;
		}

		/// <summary>
		/// Bridges a Java isSmEnable call to the managed property.
		/// </summary>
		static bool n_IsSmEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SmEnable;
		}
		#pragma warning restore 0169

		static Delegate cb_setSmEnable_Z;

		/// <summary>
		/// A boolean property backed by isSmEnable and setSmEnable, dispatched like the other
		/// boolean properties.
		/// </summary>
		public virtual unsafe bool SmEnable {
			[Register ("isSmEnable", "()Z", "GetIsSmEnableHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSmEnable.()Z", this, null);
			}
			[Register ("setSmEnable", "(Z)V", "GetSetSmEnable_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSmEnable.(Z)V", this, __args);
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetSmEnable_ZHandler ()
		{
			if (cb_setSmEnable_Z == null)
				cb_setSmEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSmEnable_Z);
			return cb_setSmEnable_Z;
		}

		static void n_SetSmEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SmEnable = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_getTranstype;

		#pragma warning disable 0169
		static Delegate GetGetTranstypeHandler ()
		{
			if (cb_getTranstype == null)
				cb_getTranstype = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetTranstype);
			return cb_getTranstype;
		}

		/// <summary>
		/// Bridges a Java getTranstype call to the managed property.
		/// </summary>
		static sbyte n_GetTranstype (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Transtype;
		}
		#pragma warning restore 0169

		static Delegate cb_setTranstype_B;

		/// <summary>
		/// A signed byte property backed by getTranstype and setTranstype.
		/// </summary>
		public virtual unsafe sbyte Transtype {
			[Register ("getTranstype", "()B", "GetGetTranstypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getTranstype.()B", this, null);
			}
			[Register ("setTranstype", "(B)V", "GetSetTranstype_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTranstype.(B)V", this, __args);
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetTranstype_BHandler ()
		{
			if (cb_setTranstype_B == null)
				cb_setTranstype_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetTranstype_B);
			return cb_setTranstype_B;
		}

		static void n_SetTranstype_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Transtype = p0;
		}
		#pragma warning restore 0169

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Lets a Java call to describeContents reach a managed override.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns whatever the Java describeContents reports; no value is computed on the managed
		/// side.
		/// </summary>
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		static Delegate cb_getReserv;
#pragma warning disable 0169
		static Delegate GetGetReservHandler ()
		{
			if (cb_getReserv == null)
				cb_getReserv = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReserv);
			return cb_getReserv;
		}

		/// <summary>
		/// The managed array from GetReserv is copied into a new Java array, which becomes the
		/// return value handed back to Java.
		/// </summary>
		static IntPtr n_GetReserv (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetReserv ());
		}
#pragma warning restore 0169

		[Register ("getReserv", "()[B", "GetGetReservHandler")]
		public virtual unsafe byte[] GetReserv ()
		{
			// The Java array is copied into a new managed byte[], and its local reference is
			// released. Changing the returned array does not change the Java object unless it is
			// passed back through SetReserv.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getReserv.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_setReserv_arrayB;
#pragma warning disable 0169
		static Delegate GetSetReserv_arrayBHandler ()
		{
			if (cb_setReserv_arrayB == null)
				cb_setReserv_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReserv_arrayB);
			return cb_setReserv_arrayB;
		}

		/// <summary>
		/// Java passes an array reference it still owns, so DoNotTransfer leaves it in place.
		/// </summary>
		static void n_SetReserv_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a managed array, handed to SetReserv, and then copied
			// back. Changes made by an override therefore reach the Java caller's array.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetReserv (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		[Register ("setReserv", "([B)V", "GetSetReserv_arrayBHandler")]
		public virtual unsafe void SetReserv (byte[] p0)
		{
			// Uses the same copy-in and copy-back pattern as the eight-argument constructor:
			// changes Java makes to the array appear in `p0`, and the temporary local reference is
			// deleted only when `p0` is not null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setReserv.([B)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The Parcel reference stays owned by Java, and the raw int flags are cast to
		/// ParcelableWriteFlags before the managed override is called.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData __this = global::Java.Lang.Object.GetObject<global::Com.Albetix.Cloudpos.Aidl.Emv.EmvTransData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The flags enum is passed to Java as its int value; a null Parcel is sent as a null
		/// reference.
		/// </summary>
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((int) p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The one JNI lookup shared by every member. The class name string must match the Java
		/// class exactly, or each method and field lookup through it fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/emv/EmvTransData", typeof (EmvTransData));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}


		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
