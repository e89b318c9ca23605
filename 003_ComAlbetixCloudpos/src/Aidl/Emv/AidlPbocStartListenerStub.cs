/*
 * Binds a Java listener interface from the EMV namespace so that managed code can both receive its
 * callbacks and call it. The abstract stub is the base a managed listener derives from. Java calls
 * one of the registered static n_ handlers, which finds the managed peer from the JNI handle,
 * converts strings and arrays, and dispatches to an abstract method the subclass implements. The
 * nested Proxy works the other way, turning each managed call into a JNI virtual call on an
 * existing Java object. Each type has its own peer-member table for every JNI call, and caches
 * each callback delegate in a static field when it is first requested.
 */
using System;
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
	/// <summary>
	/// Abstract managed base for the Java class named in the attribute. DoNotGenerateAcw marks that
	/// Java class as already existing, so no wrapper class is produced for it. Because the base is
	/// Binder, an instance can be passed to the remote side as the listener object, and a subclass
	/// supplies every callback body declared below.
	/// </summary>
	[Register("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub", DoNotGenerateAcw = true)]
	public abstract class AidlPbocStartListenerStub : global::Android.OS.Binder, IAidlPbocStartListener, global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Peer-member table keyed by the Java class name and this managed type. The class handle,
		/// the constructor, instance calls and the static asInterface call are all looked up
		/// through it, so the name must match the Java class exactly or those lookups fail at run
		/// time.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub", typeof(AidlPbocStartListenerStub));

		/// <summary>
		/// Each cb_ field caches the delegate that one Get...Handler method returns. It stays null
		/// until the runtime first asks for that handler, and from then on the same delegate is
		/// reused for every later request.
		/// </summary>
		static Delegate cb_asBinder;
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		static Delegate cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
		static Delegate cb_onError_I;
		static Delegate cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
		static Delegate cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
		static Delegate cb_onRequestOnline;
		static Delegate cb_onTransResult_I;
		static Delegate cb_requestAidSelect_IarrayLjava_lang_String_;
		static Delegate cb_requestEcashTipsConfirm;
		static Delegate cb_requestImportAmount_I;
		static Delegate cb_requestImportPin_IZLjava_lang_String_;
		static Delegate cb_requestTipsConfirm_Ljava_lang_String_;
		static Delegate cb_requestUserAuth_ILjava_lang_String_;

		/// <summary>
		/// Each abstract callback carries a Register attribute with the Java method name, its JNI
		/// signature and the name of the static method that supplies the native entry point. The
		/// runtime uses that third name to route a Java call to the matching n_ method, which then
		/// calls the override. Renaming a handler without updating the attribute breaks that
		/// routing.
		/// </summary>
		[Register("onConfirmCardInfo", "(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", "GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler")]
		public abstract void OnConfirmCardInfo(CardInfo p0);

		[Register("onError", "(I)V", "GetOnError_IHandler")]
		public abstract void OnError(int p0);

		/// <summary>
		/// After this override returns, the handler writes the managed array back into the Java
		/// array it came from. Elements that the override replaces in p2 are therefore seen by the
		/// Java caller.
		/// </summary>
		[Register("onReadCardLoadLog", "(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", "GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler")]
		public abstract void OnReadCardLoadLog(string p0, string p1, PCardLoadLog[] p2);

		[Register("onReadCardOffLineBalance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void OnReadCardOffLineBalance(string p0, string p1, string p2, string p3);

		/// <summary>
		/// The array in p0 is written back to Java after the override returns, in the same way as
		/// the load-log array.
		/// </summary>
		[Register("onReadCardTransLog", "([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", "GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler")]
		public abstract void OnReadCardTransLog(PCardTransLog[] p0);

		[Register("onRequestOnline", "()V", "GetOnRequestOnlineHandler")]
		public abstract void OnRequestOnline();

		[Register("onTransResult", "(I)V", "GetOnTransResult_IHandler")]
		public abstract void OnTransResult(int p0);

		/// <summary>
		/// The string array in p1 is a managed copy, and it is copied back into the Java array once
		/// this override returns.
		/// </summary>
		[Register("requestAidSelect", "(I[Ljava/lang/String;)V", "GetRequestAidSelect_IarrayLjava_lang_String_Handler")]
		public abstract void RequestAidSelect(int p0, string[] p1);

		[Register("requestEcashTipsConfirm", "()V", "GetRequestEcashTipsConfirmHandler")]
		public abstract void RequestEcashTipsConfirm();

		[Register("requestImportAmount", "(I)V", "GetRequestImportAmount_IHandler")]
		public abstract void RequestImportAmount(int p0);

		/// <summary>
		/// The JNI signature (IZLjava/lang/String;)V means an int, a boolean and a string, with no
		/// return value. The boolean p1 arrives as a plain bool and needs no conversion.
		/// </summary>
		[Register("requestImportPin", "(IZLjava/lang/String;)V", "GetRequestImportPin_IZLjava_lang_String_Handler")]
		public abstract void RequestImportPin(int p0, bool p1, string p2);

		[Register("requestTipsConfirm", "(Ljava/lang/String;)V", "GetRequestTipsConfirm_Ljava_lang_String_Handler")]
		public abstract void RequestTipsConfirm(string p0);

		[Register("requestUserAuth", "(ILjava/lang/String;)V", "GetRequestUserAuth_ILjava_lang_String_Handler")]
		public abstract void RequestUserAuth(int p0, string p1);

		/// <summary>
		/// Raw handle of the Java class reference held in the peer-member table, for code that
		/// needs this class as a JNI handle.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the runtime this type's table, so inherited members resolve their JNI methods
		/// against this Java class rather than against the Binder base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle from the same table that ThresholdType draws on. The
		/// runtime consults this pair when it dispatches inherited calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value tells the base whether this wrapper
		/// takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected AidlPbocStartListenerStub(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Managed-side constructor. The base call starts with no handle, and the body then creates
		/// the Java object only if none is bound yet.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe AidlPbocStartListenerStub() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java peer is already bound to this wrapper, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Begins Java construction through the no-argument constructor. GetType() is passed so
			// that a derived managed type can be matched to its own Java class instead of always
			// this base class.
			var created = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// SetHandle takes over the local reference returned by the create step, so this code
			// must not delete that reference itself.
			SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction on the object that is now bound. It must come after SetHandle
			// because it works through this wrapper's handle.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Supplies the native entry point for asBinder, building it once on first request.
		/// JNINativeWrapper wraps n_AsBinder with the runtime's handling for calls that cross the
		/// JNI boundary.
		/// </summary>
		static Delegate GetAsBinderHandler()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AsBinder));
			return cb_asBinder;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java object's handle. It finds the
		/// managed peer without taking ownership of that handle, calls AsBinder, and returns the
		/// result to Java as a new local reference.
		/// </summary>
		static IntPtr n_AsBinder(IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.AsBinder());
		}

		/// <summary>
		/// Calls Java asBinder on this object through the peer table. GetObject takes ownership of
		/// the returned local reference through TransferLocalRef, and a zero handle from Java comes
		/// back as null.
		/// </summary>
		[Register("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod("asBinder.()Landroid/os/IBinder;", this, null);
			return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static wrapper around Java asInterface. It passes the binder handle to Java and wraps
		/// the object Java returns as the listener interface. A null binder is sent as a zero
		/// handle. A non-null binder must be a Java.Lang.Object, otherwise the cast throws
		/// InvalidCastException before any Java call is made.
		/// </summary>
		[Register("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/emv/AidlPbocStartListener;", "")]
		public static unsafe IAidlPbocStartListener AsInterface(global::Android.OS.IBinder p0)
		{
			try
			{
				// The one-slot argument block lives on the stack and is valid only for the
				// duration of this call.
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
				args[0] = new Java.Interop.JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/emv/AidlPbocStartListener;", args);
				return Java.Lang.Object.GetObject<IAidlPbocStartListener>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Keeps the binder wrapper reachable until the Java call has finished. Only its
				// raw handle was placed in the argument block, so without this a collection could
				// release the wrapper while Java is still using the handle.
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Native entry point for onTransact, built once and cached, so that a Java-side
		/// transaction reaches the managed OnTransact.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILLI_Z(n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I));
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// p0 and p3 arrive as plain ints. The two Parcel handles are wrapped without taking
		/// ownership, because those references stay with the Java caller for the length of the
		/// call.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var data = Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_p1, JniHandleOwnership.DoNotTransfer);
			var reply = Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_p2, JniHandleOwnership.DoNotTransfer);
			// The boolean from the managed OnTransact is returned to Java unchanged.
			return self.OnTransact(p0, data, reply, p3);
		}

		/// <summary>
		/// Calls Java onTransact on this object with the four arguments and returns Java's boolean
		/// result. Null parcels are passed as zero handles.
		/// </summary>
		[Register("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact(int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			try
			{
				// The four slots follow the Java parameter order of
				// (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z: int, parcel, parcel, int.
				// Reordering them would mismatch that signature.
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[4];
				args[0] = new Java.Interop.JniArgumentValue(p0);
				args[1] = new Java.Interop.JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new Java.Interop.JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
				args[3] = new Java.Interop.JniArgumentValue(p3);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, args);
			}
			finally
			{
				// Keeps both parcel wrappers alive until the call returns, since only their
				// handles were placed in the argument block.
				GC.KeepAlive(p1);
				GC.KeepAlive(p2);
			}
		}

		/// <summary>
		/// Lazily built entry point for onConfirmCardInfo, stored in its cb_ field after the first
		/// request.
		/// </summary>
		static Delegate GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler()
		{
			if (cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ == null)
				cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_));
			return cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
		}

		static void n_OnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The card-info object is wrapped without taking its reference. If Java passed null,
			// the override receives null.
			var cardInfo = Java.Lang.Object.GetObject<CardInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
			self.OnConfirmCardInfo(cardInfo);
		}

		/// <summary>
		/// Entry point for onError. Its delegate type takes one int beyond the environment and
		/// object handles.
		/// </summary>
		static Delegate GetOnError_IHandler()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnError_I));
			return cb_onError_I;
		}

		/// <summary>
		/// The int code is passed to the override as it is, with no conversion.
		/// </summary>
		static void n_OnError_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.OnError(p0);
		}

		/// <summary>
		/// Entry point for onReadCardLoadLog, built once and reused for later requests.
		/// </summary>
		static Delegate GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler()
		{
			if (cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ == null)
				cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_));
			return cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
		}

		static void n_OnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied into managed strings, and the Java references stay with the
			// caller.
			var first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			var second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed copy of the Java array. A null Java array yields null, and
			// the override receives that null.
			var logs = (PCardLoadLog[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(PCardLoadLog));
			self.OnReadCardLoadLog(first, second, logs);
			// Writes back only when a managed array exists. The override's changes to the copy
			// then reach the Java array, and with null there is nothing to write.
			if (logs != null)
				JNIEnv.CopyArray<PCardLoadLog>(logs, native_p2);
		}

		/// <summary>
		/// Entry point for onReadCardOffLineBalance, built once and reused for later requests.
		/// </summary>
		static Delegate GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLL_V(n_OnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_OnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The four strings are converted in parameter order. Nothing is copied back
			// afterwards, because Java strings cannot be changed in place.
			var first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			var second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			var third = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
			var fourth = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
			self.OnReadCardOffLineBalance(first, second, third, fourth);
		}

		/// <summary>
		/// Entry point for onReadCardTransLog, built once and reused for later requests.
		/// </summary>
		static Delegate GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler()
		{
			if (cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ == null)
				cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_));
			return cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
		}

		static void n_OnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the transaction-log array, or null when Java passed null.
			var logs = (PCardTransLog[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(PCardTransLog));
			self.OnReadCardTransLog(logs);
			// Copies the override's changes back into the Java array. It is skipped when the array
			// is null.
			if (logs != null)
				JNIEnv.CopyArray<PCardTransLog>(logs, native_p0);
		}

		/// <summary>
		/// Entry point for onRequestOnline. The method takes no arguments, so its delegate carries
		/// only the two handles.
		/// </summary>
		static Delegate GetOnRequestOnlineHandler()
		{
			if (cb_onRequestOnline == null)
				cb_onRequestOnline = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnRequestOnline));
			return cb_onRequestOnline;
		}

		static void n_OnRequestOnline(IntPtr jnienv, IntPtr native__this)
		{
			// The only work here is the peer lookup followed by the call to the override.
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.OnRequestOnline();
		}

		/// <summary>
		/// Entry point for onTransResult, which carries one int.
		/// </summary>
		static Delegate GetOnTransResult_IHandler()
		{
			if (cb_onTransResult_I == null)
				cb_onTransResult_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnTransResult_I));
			return cb_onTransResult_I;
		}

		/// <summary>
		/// Passes the int result code to the override with no conversion.
		/// </summary>
		static void n_OnTransResult_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.OnTransResult(p0);
		}

		/// <summary>
		/// Entry point for requestAidSelect, which takes an int and a string array.
		/// </summary>
		static Delegate GetRequestAidSelect_IarrayLjava_lang_String_Handler()
		{
			if (cb_requestAidSelect_IarrayLjava_lang_String_ == null)
				cb_requestAidSelect_IarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_RequestAidSelect_IarrayLjava_lang_String_));
			return cb_requestAidSelect_IarrayLjava_lang_String_;
		}

		static void n_RequestAidSelect_IarrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string array is copied element by element into a managed string array, or
			// null if Java passed null.
			var aids = (string[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(string));
			self.RequestAidSelect(p0, aids);
			// Writes the managed strings back into the Java array, so replacements made by the
			// override are visible to Java.
			if (aids != null)
				JNIEnv.CopyArray(aids, native_p1);
		}

		/// <summary>
		/// Entry point for requestEcashTipsConfirm, which takes no arguments.
		/// </summary>
		static Delegate GetRequestEcashTipsConfirmHandler()
		{
			if (cb_requestEcashTipsConfirm == null)
				cb_requestEcashTipsConfirm = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RequestEcashTipsConfirm));
			return cb_requestEcashTipsConfirm;
		}

		static void n_RequestEcashTipsConfirm(IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.RequestEcashTipsConfirm();
		}

		/// <summary>
		/// Entry point for requestImportAmount, which carries one int.
		/// </summary>
		static Delegate GetRequestImportAmount_IHandler()
		{
			if (cb_requestImportAmount_I == null)
				cb_requestImportAmount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_RequestImportAmount_I));
			return cb_requestImportAmount_I;
		}

		static void n_RequestImportAmount_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.RequestImportAmount(p0);
		}

		/// <summary>
		/// Entry point for requestImportPin, which takes an int, a boolean and a string.
		/// </summary>
		static Delegate GetRequestImportPin_IZLjava_lang_String_Handler()
		{
			if (cb_requestImportPin_IZLjava_lang_String_ == null)
				cb_requestImportPin_IZLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIZL_V(n_RequestImportPin_IZLjava_lang_String_));
			return cb_requestImportPin_IZLjava_lang_String_;
		}

		static void n_RequestImportPin_IZLjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the string needs conversion; the int and the bool arrive ready to use.
			var text = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
			self.RequestImportPin(p0, p1, text);
		}

		/// <summary>
		/// Entry point for requestTipsConfirm, which takes one string.
		/// </summary>
		static Delegate GetRequestTipsConfirm_Ljava_lang_String_Handler()
		{
			if (cb_requestTipsConfirm_Ljava_lang_String_ == null)
				cb_requestTipsConfirm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RequestTipsConfirm_Ljava_lang_String_));
			return cb_requestTipsConfirm_Ljava_lang_String_;
		}

		static void n_RequestTipsConfirm_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string, and the Java reference stays with the
			// caller.
			var tips = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			self.RequestTipsConfirm(tips);
		}

		/// <summary>
		/// Entry point for requestUserAuth, which takes an int and a string.
		/// </summary>
		static Delegate GetRequestUserAuth_ILjava_lang_String_Handler()
		{
			if (cb_requestUserAuth_ILjava_lang_String_ == null)
				cb_requestUserAuth_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_RequestUserAuth_ILjava_lang_String_));
			return cb_requestUserAuth_ILjava_lang_String_;
		}

		static void n_RequestUserAuth_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is converted and the int is passed through unchanged.
			var text = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			self.RequestUserAuth(p0, text);
		}

		/// <summary>
		/// Concrete implementation of the listener interface that forwards each call to an existing
		/// Java object through JNI. It has only a protected handle constructor, so instances wrap a
		/// Java object that already exists. Its own n_ handlers let Java reach overrides in a
		/// managed subclass of the proxy.
		/// </summary>
		[Register("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub$Proxy", DoNotGenerateAcw = true)]
		public class Proxy : Java.Lang.Object, IAidlPbocStartListener, global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
		{
			/// <summary>
			/// Separate table keyed to the nested Java class, so proxy calls resolve their methods
			/// against that class and not against the stub's.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub$Proxy", typeof(AidlPbocStartListenerStub.Proxy));

			/// <summary>
			/// Lazy delegate cache like the stub's, plus an entry for getInterfaceDescriptor. These
			/// fields are separate from the outer type's fields of the same names.
			/// </summary>
			static Delegate cb_getInterfaceDescriptor;
			static Delegate cb_asBinder;
			static Delegate cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
			static Delegate cb_onError_I;
			static Delegate cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
			static Delegate cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
			static Delegate cb_onRequestOnline;
			static Delegate cb_onTransResult_I;
			static Delegate cb_requestAidSelect_IarrayLjava_lang_String_;
			static Delegate cb_requestEcashTipsConfirm;
			static Delegate cb_requestImportAmount_I;
			static Delegate cb_requestImportPin_IZLjava_lang_String_;
			static Delegate cb_requestTipsConfirm_Ljava_lang_String_;
			static Delegate cb_requestUserAuth_ILjava_lang_String_;

			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, so every Proxy is created around an existing Java handle, with
			/// ownership set by the transfer value.
			/// </summary>
			protected Proxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Entry point for getInterfaceDescriptor, built once and reused for later requests.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetInterfaceDescriptor));
				return cb_getInterfaceDescriptor;
			}

			static IntPtr n_GetInterfaceDescriptor(IntPtr jnienv, IntPtr native__this)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed descriptor is converted into a new Java string, which is returned to
				// Java as a local reference.
				return JNIEnv.NewString(self.InterfaceDescriptor);
			}

			/// <summary>
			/// Reads the descriptor from Java on each access; no value is kept on the managed side.
			/// </summary>
			public virtual unsafe string? InterfaceDescriptor
			{
				[Register("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get
				{
					var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getInterfaceDescriptor.()Ljava/lang/String;", this, null);
					// GetString with TransferLocalRef both converts the returned reference and
					// releases it.
					return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Entry point for asBinder on the proxy, cached in the proxy's own field.
			/// </summary>
			static Delegate GetAsBinderHandler()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AsBinder));
				return cb_asBinder;
			}

			static IntPtr n_AsBinder(IntPtr jnienv, IntPtr native__this)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the binder as a new local reference, or a zero handle when AsBinder
				// yields null.
				return JNIEnv.ToLocalJniHandle(self.AsBinder());
			}

			/// <summary>
			/// Calls Java asBinder on the wrapped object and wraps the binder it returns, taking
			/// ownership of the local reference.
			/// </summary>
			[Register("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder()
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("asBinder.()Landroid/os/IBinder;", this, null);
				return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Entry point for onConfirmCardInfo on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler()
			{
				if (cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ == null)
					cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_));
				return cb_onConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_;
			}

			static void n_OnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The card-info wrapper is obtained without taking ownership of Java's reference.
				var cardInfo = Java.Lang.Object.GetObject<CardInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
				self.OnConfirmCardInfo(cardInfo);
			}

			/// <summary>
			/// Forwards the call to the Java object's onConfirmCardInfo. A null p0 is sent as a
			/// zero handle.
			/// </summary>
			[Register("onConfirmCardInfo", "(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", "GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler")]
			public virtual unsafe void OnConfirmCardInfo(CardInfo p0)
			{
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
					args[0] = new Java.Interop.JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("onConfirmCardInfo.(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", this, args);
				}
				finally
				{
					// Keeps the card-info wrapper alive until Java has returned, since only its
					// handle was passed.
					GC.KeepAlive(p0);
				}
			}

			/// <summary>
			/// Entry point for onError on the proxy, built once and reused for later requests.
			/// </summary>
			static Delegate GetOnError_IHandler()
			{
				if (cb_onError_I == null)
					cb_onError_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnError_I));
				return cb_onError_I;
			}

			static void n_OnError_I(IntPtr jnienv, IntPtr native__this, int p0)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				self.OnError(p0);
			}

			/// <summary>
			/// Sends the int straight to Java. No references are created, so no cleanup block is
			/// needed.
			/// </summary>
			[Register("onError", "(I)V", "GetOnError_IHandler")]
			public virtual unsafe void OnError(int p0)
			{
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
				args[0] = new Java.Interop.JniArgumentValue(p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onError.(I)V", this, args);
			}

			/// <summary>
			/// Entry point for onReadCardLoadLog on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler()
			{
				if (cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ == null)
					cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_));
				return cb_onReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_;
			}

			static void n_OnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				var second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
				var logs = (PCardLoadLog[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(PCardLoadLog));
				self.OnReadCardLoadLog(first, second, logs);
				// Writes the override's array changes back into the Java array when one was
				// supplied.
				if (logs != null)
					JNIEnv.CopyArray<PCardLoadLog>(logs, native_p2);
			}

			/// <summary>
			/// Forwards the call to Java, converting two strings and an array into JNI references
			/// first.
			/// </summary>
			[Register("onReadCardLoadLog", "(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", "GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler")]
			public virtual unsafe void OnReadCardLoadLog(string p0, string p1, PCardLoadLog[] p2)
			{
				// Each string becomes a new Java local reference before the call, and both are
				// deleted in the finally block whether or not the call throws.
				IntPtr native_p0 = JNIEnv.NewString(p0);
				IntPtr native_p1 = JNIEnv.NewString(p1);
				// NewArray copies the managed elements into a fresh Java array that Java may
				// change during the call.
				IntPtr native_p2 = JNIEnv.NewArray<PCardLoadLog>(p2);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[3];
					args[0] = new Java.Interop.JniArgumentValue(native_p0);
					args[1] = new Java.Interop.JniArgumentValue(native_p1);
					args[2] = new Java.Interop.JniArgumentValue(native_p2);
					_members.InstanceMethods.InvokeVirtualVoidMethod("onReadCardLoadLog.(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", this, args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_p0);
					JNIEnv.DeleteLocalRef(native_p1);
					// When p2 is null, no managed array exists to receive Java-side changes.
					if (p2 != null)
					{
						// Copies any changes Java made back into the caller's array and only then
						// deletes the local reference, because the copy still needs that reference
						// to be valid.
						JNIEnv.CopyArray<PCardLoadLog>(native_p2, p2);
						JNIEnv.DeleteLocalRef(native_p2);
					}
					// Keeps the managed array reachable until all copying has finished.
					GC.KeepAlive(p2);
				}
			}

			/// <summary>
			/// Entry point for onReadCardOffLineBalance on the proxy, built once and reused for
			/// later requests.
			/// </summary>
			static Delegate GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
			{
				if (cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLL_V(n_OnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
				return cb_onReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			static void n_OnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				var second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
				var third = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
				var fourth = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
				self.OnReadCardOffLineBalance(first, second, third, fourth);
			}

			/// <summary>
			/// Forwards four strings to Java. Strings are not copied back, because Java cannot
			/// change them.
			/// </summary>
			[Register("onReadCardOffLineBalance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void OnReadCardOffLineBalance(string p0, string p1, string p2, string p3)
			{
				// All four local references are created before the try block, and the finally
				// block deletes each one after the call.
				IntPtr native_p0 = JNIEnv.NewString(p0);
				IntPtr native_p1 = JNIEnv.NewString(p1);
				IntPtr native_p2 = JNIEnv.NewString(p2);
				IntPtr native_p3 = JNIEnv.NewString(p3);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[4];
					args[0] = new Java.Interop.JniArgumentValue(native_p0);
					args[1] = new Java.Interop.JniArgumentValue(native_p1);
					args[2] = new Java.Interop.JniArgumentValue(native_p2);
					args[3] = new Java.Interop.JniArgumentValue(native_p3);
					_members.InstanceMethods.InvokeVirtualVoidMethod("onReadCardOffLineBalance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_p0);
					JNIEnv.DeleteLocalRef(native_p1);
					JNIEnv.DeleteLocalRef(native_p2);
					JNIEnv.DeleteLocalRef(native_p3);
				}
			}

			/// <summary>
			/// Entry point for onReadCardTransLog on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler()
			{
				if (cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ == null)
					cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_));
				return cb_onReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_;
			}

			static void n_OnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var logs = (PCardTransLog[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(PCardTransLog));
				self.OnReadCardTransLog(logs);
				if (logs != null)
					JNIEnv.CopyArray<PCardTransLog>(logs, native_p0);
			}

			/// <summary>
			/// Forwards the transaction-log array to Java and then brings any changes back into the
			/// caller's array.
			/// </summary>
			[Register("onReadCardTransLog", "([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", "GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler")]
			public virtual unsafe void OnReadCardTransLog(PCardTransLog[] p0)
			{
				// Copies the managed logs into a new Java array for the duration of the call.
				IntPtr native_p0 = JNIEnv.NewArray<PCardTransLog>(p0);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
					args[0] = new Java.Interop.JniArgumentValue(native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod("onReadCardTransLog.([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", this, args);
				}
				finally
				{
					// Copy-back and release are skipped when p0 is null.
					if (p0 != null)
					{
						// Copying back before DeleteLocalRef keeps the reference valid for the
						// copy.
						JNIEnv.CopyArray<PCardTransLog>(native_p0, p0);
						JNIEnv.DeleteLocalRef(native_p0);
					}
					GC.KeepAlive(p0);
				}
			}

			/// <summary>
			/// Entry point for onRequestOnline on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetOnRequestOnlineHandler()
			{
				if (cb_onRequestOnline == null)
					cb_onRequestOnline = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnRequestOnline));
				return cb_onRequestOnline;
			}

			static void n_OnRequestOnline(IntPtr jnienv, IntPtr native__this)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				self.OnRequestOnline();
			}

			/// <summary>
			/// Forwards the call with no argument block, because the Java method takes no
			/// parameters.
			/// </summary>
			[Register("onRequestOnline", "()V", "GetOnRequestOnlineHandler")]
			public virtual unsafe void OnRequestOnline()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod("onRequestOnline.()V", this, null);
			}

			/// <summary>
			/// Entry point for onTransResult on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetOnTransResult_IHandler()
			{
				if (cb_onTransResult_I == null)
					cb_onTransResult_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnTransResult_I));
				return cb_onTransResult_I;
			}

			static void n_OnTransResult_I(IntPtr jnienv, IntPtr native__this, int p0)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				self.OnTransResult(p0);
			}

			/// <summary>
			/// Sends the int result to Java using a one-slot argument block on the stack.
			/// </summary>
			[Register("onTransResult", "(I)V", "GetOnTransResult_IHandler")]
			public virtual unsafe void OnTransResult(int p0)
			{
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
				args[0] = new Java.Interop.JniArgumentValue(p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onTransResult.(I)V", this, args);
			}

			/// <summary>
			/// Entry point for requestAidSelect on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetRequestAidSelect_IarrayLjava_lang_String_Handler()
			{
				if (cb_requestAidSelect_IarrayLjava_lang_String_ == null)
					cb_requestAidSelect_IarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_RequestAidSelect_IarrayLjava_lang_String_));
				return cb_requestAidSelect_IarrayLjava_lang_String_;
			}

			static void n_RequestAidSelect_IarrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var aids = (string[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(string));
				self.RequestAidSelect(p0, aids);
				if (aids != null)
					JNIEnv.CopyArray(aids, native_p1);
			}

			/// <summary>
			/// Forwards an int and a string array to Java, converting the array into a Java array
			/// first.
			/// </summary>
			[Register("requestAidSelect", "(I[Ljava/lang/String;)V", "GetRequestAidSelect_IarrayLjava_lang_String_Handler")]
			public virtual unsafe void RequestAidSelect(int p0, string[] p1)
			{
				// NewArray builds a Java string array holding copies of p1's elements.
				IntPtr native_p1 = JNIEnv.NewArray(p1);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
					args[0] = new Java.Interop.JniArgumentValue(p0);
					args[1] = new Java.Interop.JniArgumentValue(native_p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod("requestAidSelect.(I[Ljava/lang/String;)V", this, args);
				}
				finally
				{
					// A null p1 leaves nothing to copy back into and nothing further to release.
					if (p1 != null)
					{
						// Pulls Java's changes to the array back into p1 before the local
						// reference is deleted.
						JNIEnv.CopyArray(native_p1, p1);
						JNIEnv.DeleteLocalRef(native_p1);
					}
					GC.KeepAlive(p1);
				}
			}

			/// <summary>
			/// Entry point for requestEcashTipsConfirm on the proxy, built once and reused for
			/// later requests.
			/// </summary>
			static Delegate GetRequestEcashTipsConfirmHandler()
			{
				if (cb_requestEcashTipsConfirm == null)
					cb_requestEcashTipsConfirm = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RequestEcashTipsConfirm));
				return cb_requestEcashTipsConfirm;
			}

			static void n_RequestEcashTipsConfirm(IntPtr jnienv, IntPtr native__this)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				self.RequestEcashTipsConfirm();
			}

			/// <summary>
			/// Forwards the call to Java with no arguments.
			/// </summary>
			[Register("requestEcashTipsConfirm", "()V", "GetRequestEcashTipsConfirmHandler")]
			public virtual unsafe void RequestEcashTipsConfirm()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod("requestEcashTipsConfirm.()V", this, null);
			}

			/// <summary>
			/// Entry point for requestImportAmount on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetRequestImportAmount_IHandler()
			{
				if (cb_requestImportAmount_I == null)
					cb_requestImportAmount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_RequestImportAmount_I));
				return cb_requestImportAmount_I;
			}

			static void n_RequestImportAmount_I(IntPtr jnienv, IntPtr native__this, int p0)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				self.RequestImportAmount(p0);
			}

			/// <summary>
			/// Sends the int to Java; no references are created, so no cleanup is needed.
			/// </summary>
			[Register("requestImportAmount", "(I)V", "GetRequestImportAmount_IHandler")]
			public virtual unsafe void RequestImportAmount(int p0)
			{
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
				args[0] = new Java.Interop.JniArgumentValue(p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod("requestImportAmount.(I)V", this, args);
			}

			/// <summary>
			/// Entry point for requestImportPin on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetRequestImportPin_IZLjava_lang_String_Handler()
			{
				if (cb_requestImportPin_IZLjava_lang_String_ == null)
					cb_requestImportPin_IZLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIZL_V(n_RequestImportPin_IZLjava_lang_String_));
				return cb_requestImportPin_IZLjava_lang_String_;
			}

			static void n_RequestImportPin_IZLjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var text = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
				self.RequestImportPin(p0, p1, text);
			}

			/// <summary>
			/// Forwards an int, a boolean and a string to Java in the order of
			/// (IZLjava/lang/String;)V.
			/// </summary>
			[Register("requestImportPin", "(IZLjava/lang/String;)V", "GetRequestImportPin_IZLjava_lang_String_Handler")]
			public virtual unsafe void RequestImportPin(int p0, bool p1, string p2)
			{
				// Only the string needs a JNI reference, and that reference is released in the
				// finally block.
				IntPtr native_p2 = JNIEnv.NewString(p2);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[3];
					args[0] = new Java.Interop.JniArgumentValue(p0);
					args[1] = new Java.Interop.JniArgumentValue(p1);
					args[2] = new Java.Interop.JniArgumentValue(native_p2);
					_members.InstanceMethods.InvokeVirtualVoidMethod("requestImportPin.(IZLjava/lang/String;)V", this, args);
				}
				finally
				{
					// Runs even when the Java call throws, so the local reference is never left
					// behind.
					JNIEnv.DeleteLocalRef(native_p2);
				}
			}

			/// <summary>
			/// Entry point for requestTipsConfirm on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetRequestTipsConfirm_Ljava_lang_String_Handler()
			{
				if (cb_requestTipsConfirm_Ljava_lang_String_ == null)
					cb_requestTipsConfirm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RequestTipsConfirm_Ljava_lang_String_));
				return cb_requestTipsConfirm_Ljava_lang_String_;
			}

			static void n_RequestTipsConfirm_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var tips = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				self.RequestTipsConfirm(tips);
			}

			/// <summary>
			/// Forwards one string to Java's requestTipsConfirm.
			/// </summary>
			[Register("requestTipsConfirm", "(Ljava/lang/String;)V", "GetRequestTipsConfirm_Ljava_lang_String_Handler")]
			public virtual unsafe void RequestTipsConfirm(string p0)
			{
				// The new local reference is released in the finally block once the call returns
				// or throws.
				IntPtr native_p0 = JNIEnv.NewString(p0);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
					args[0] = new Java.Interop.JniArgumentValue(native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod("requestTipsConfirm.(Ljava/lang/String;)V", this, args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_p0);
				}
			}

			/// <summary>
			/// Entry point for requestUserAuth on the proxy, built once and reused for later
			/// requests.
			/// </summary>
			static Delegate GetRequestUserAuth_ILjava_lang_String_Handler()
			{
				if (cb_requestUserAuth_ILjava_lang_String_ == null)
					cb_requestUserAuth_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_RequestUserAuth_ILjava_lang_String_));
				return cb_requestUserAuth_ILjava_lang_String_;
			}

			static void n_RequestUserAuth_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				var self = Java.Lang.Object.GetObject<AidlPbocStartListenerStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var text = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
				self.RequestUserAuth(p0, text);
			}

			/// <summary>
			/// Forwards an int and a string to Java's requestUserAuth, with the int placed in the
			/// first slot and the string reference in the second.
			/// </summary>
			[Register("requestUserAuth", "(ILjava/lang/String;)V", "GetRequestUserAuth_ILjava_lang_String_Handler")]
			public virtual unsafe void RequestUserAuth(int p0, string p1)
			{
				// Local reference for the string, released in the finally block after the call.
				IntPtr native_p1 = JNIEnv.NewString(p1);
				try
				{
					Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
					args[0] = new Java.Interop.JniArgumentValue(p0);
					args[1] = new Java.Interop.JniArgumentValue(native_p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod("requestUserAuth.(ILjava/lang/String;)V", this, args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_p1);
				}
			}
		}
	}
}
