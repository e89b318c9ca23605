/*
 * Abstract managed base for implementing the pinpad AIDL service. It is an Android Binder subclass
 * that also implements IAidlPinpad, and it leaves every pinpad operation abstract for a concrete
 * subclass to fill in. Each abstract member's Register attribute gives three things: the Java
 * method name, its JNI signature, and the IAidlPinpadInvoker handler method that builds the
 * callback delegate. Through that handler, a Java call reaches the subclass override. The default
 * constructor creates the matching Java peer, and the static AsInterface turns a binder received
 * elsewhere into a callable IAidlPinpad.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pinpad
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pinpad/AidlPinpad$Stub", DoNotGenerateAcw=true)]
	public abstract class AidlPinpadStub : global::Android.OS.Binder, IAidlPinpad
	{
		/// <summary>
		/// Peer table keyed to the nested Java Stub class. Constructor creation, AsBinder and
		/// AsInterface all dispatch through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/albetix/cloudpos/aidl/pinpad/AidlPinpad$Stub", typeof (AidlPinpadStub));

		/// <summary>
		/// The signature (III[B)Z means three ints and a byte array in, and a boolean out. The
		/// third string names the handler method, then a colon and its declaring type, then a comma
		/// and the assembly name. The handler method must exist under exactly that name.
		/// </summary>
		[global::Android.Runtime.Register ("algorithDecrypt", "(III[B)Z", "GetAlgorithDecrypt_IIIarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool AlgorithDecrypt (int p0, int p1, int p2, byte[] p3);

		/// <summary>
		/// Here the result is a byte array ([B), not a flag. The invoker's callback converts the
		/// managed result into a new Java array for the caller.
		/// </summary>
		[global::Android.Runtime.Register ("algorithmCal", "(III[B)[B", "GetAlgorithmCal_IIIarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract byte[] AlgorithmCal (int p0, int p1, int p2, byte[] p3);

		[global::Android.Runtime.Register ("confirmGetPin", "()V", "GetConfirmGetPinHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract void ConfirmGetPin ();

		[global::Android.Runtime.Register ("display", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDisplay_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool Display (string p0, string p1);

		/// <summary>
		/// The signature (IZ[B[B[B[B)Z is an int, a boolean and four byte arrays. After the
		/// override returns, the invoker copies each non-null array back to Java, so an override
		/// can use any of them as output.
		/// </summary>
		[global::Android.Runtime.Register ("encryptByRandomWk", "(IZ[B[B[B[B)Z", "GetEncryptByRandomWk_IZarrayBarrayBarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool EncryptByRandomWk (int p0, bool p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5);

		/// <summary>
		/// The Java byte (B) maps to sbyte because Java bytes are signed, so the second argument
		/// ranges from -128 to 127. For example, the bit pattern 0x80 arrives as -128.
		/// </summary>
		[global::Android.Runtime.Register ("encryptByTdk", "(IB[B[B[B)I", "GetEncryptByTdk_IBarrayBarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract int EncryptByTdk (int p0, sbyte p1, byte[] p2, byte[] p3, byte[] p4);

		[global::Android.Runtime.Register ("getDUKPTKsn", "()[B", "GetGetDUKPTKsnHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract byte[] GetDUKPTKsn ();

		[global::Android.Runtime.Register ("getKeyState", "(II)Z", "GetGetKeyState_IIHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool GetKeyState (int p0, int p1);

		/// <summary>
		/// Takes a Bundle and a byte array and returns an int. The byte array is copied back to the
		/// Java caller after the override returns; the Bundle is only wrapped.
		/// </summary>
		[global::Android.Runtime.Register ("getMac", "(Landroid/os/Bundle;[B)I", "GetGetMac_Landroid_os_Bundle_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract int GetMac (global::Android.OS.Bundle p0, byte[] p1);

		/// <summary>
		/// The second argument is an IGetPinListener, the interface implemented by
		/// GetPinListenerStub. An implementation reports back by calling its methods, such as
		/// OnInputKey or OnError.
		/// </summary>
		[global::Android.Runtime.Register ("getPin", "(Landroid/os/Bundle;Lcom/albetix/cloudpos/aidl/pinpad/GetPinListener;)V", "GetGetPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_Handler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract void GetPin (global::Android.OS.Bundle p0, global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener p1);

		[global::Android.Runtime.Register ("getRandom", "()[B", "GetGetRandomHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract byte[] GetRandom ();

		[global::Android.Runtime.Register ("loadDuKPTkey", "([B[B)Z", "GetLoadDuKPTkey_arrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool LoadDuKPTkey (byte[] p0, byte[] p1);

		[global::Android.Runtime.Register ("loadEncryptMainkey", "(II[B[B)Z", "GetLoadEncryptMainkey_IIarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool LoadEncryptMainkey (int p0, int p1, byte[] p2, byte[] p3);

		[global::Android.Runtime.Register ("loadMainkey", "(I[B[B)Z", "GetLoadMainkey_IarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool LoadMainkey (int p0, byte[] p1, byte[] p2);

		[global::Android.Runtime.Register ("loadTEK", "(I[B[B)Z", "GetLoadTEK_IarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool LoadTEK (int p0, byte[] p1, byte[] p2);

		[global::Android.Runtime.Register ("loadTWK", "(III[B[B)Z", "GetLoadTWK_IIIarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool LoadTWK (int p0, int p1, int p2, byte[] p3, byte[] p4);

		[global::Android.Runtime.Register ("loadWorkKey", "(III[B[B)Z", "GetLoadWorkKey_IIIarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool LoadWorkKey (int p0, int p1, int p2, byte[] p3, byte[] p4);

		[global::Android.Runtime.Register ("setPinKeyboardMode", "(I)Z", "GetSetPinKeyboardMode_IHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract bool SetPinKeyboardMode (int p0);

		[global::Android.Runtime.Register ("stopGetPin", "()V", "GetStopGetPinHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		public abstract void StopGetPin ();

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

		/// <summary>
		/// Used when a Java object already exists and needs a managed wrapper. The transfer value
		/// says who owns javaReference.
		/// </summary>
		protected AidlPinpadStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AidlPinpadStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created this object first and is now
			// building its managed peer. Returning early avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
			// StartCreateInstance allocates the Java object for GetType(), the concrete subclass,
			// rather than for this abstract type. SetHandle adopts that local reference, and
			// FinishCreateInstance then runs the Java ()V constructor on it. The handle has to be
			// in place before the finishing call.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Calls asBinder virtually, so a Java-side override is used if there is one.
			// TransferLocalRef gives the returned local reference to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pinpad/AidlPinpad;", "")]
		public static unsafe IAidlPinpad AsInterface (global::Android.OS.IBinder p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is sent as a null JNI reference instead of being dereferenced.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/albetix/cloudpos/aidl/pinpad/AidlPinpad;", __args);
				return global::Java.Lang.Object.GetObject<IAidlPinpad> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the static call has finished, so its managed wrapper
				// cannot be collected while Java is still using the raw handle.
				GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591
