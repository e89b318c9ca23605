#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Pinpad
{
	/// <java-name>
	/// com/albetix/cloudpos/aidl/pinpad/AidlPinpad
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/pinpad/AidlPinpad", "", "Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker")]
	public interface IAidlPinpad : global::Android.OS.IInterface {
		
		/// <java-name>
		/// algorithDecrypt
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("algorithDecrypt", "(III[B)Z", "GetAlgorithDecrypt_IIIarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool AlgorithDecrypt (int p0, int p1, int p2, byte[] p3) ;
		
		/// <java-name>
		/// algorithmCal
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("algorithmCal", "(III[B)[B", "GetAlgorithmCal_IIIarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		byte[] AlgorithmCal (int p0, int p1, int p2, byte[] p3) ;
		
		/// <java-name>
		/// confirmGetPin
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("confirmGetPin", "()V", "GetConfirmGetPinHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		void ConfirmGetPin () ;
		
		/// <java-name>
		/// display
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("display", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDisplay_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool Display (string line1, string line2) ;
		
		/// <java-name>
		/// encryptByRandomWk
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("encryptByRandomWk", "(IZ[B[B[B[B)Z", "GetEncryptByRandomWk_IZarrayBarrayBarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool EncryptByRandomWk (int slex, bool bppk, byte[] randEN, byte[] mainKey, byte[] indata, byte[] outdata) ;
		
		/// <summary>
		/// The JNI signature "(IB[B[B[B)I" binds slex to a Java int and encMode to a Java byte,
		/// followed by three byte arrays, with an int result. Java byte is signed, so encMode is an
		/// sbyte here. Mode values above 127 have to be passed as their negative two's-complement
		/// form: for example 0x80 becomes (sbyte)0x80, which is -128. Unlike AlgorithmCal, which
		/// returns a byte[], this member takes outdata as a parameter and returns only an int.
		/// Changing the C# parameter types without changing the signature string and the connector
		/// name together breaks the binding lookup.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("encryptByTdk", "(IB[B[B[B)I", "GetEncryptByTdk_IBarrayBarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		int EncryptByTdk (int slex, sbyte encMode, byte[] sessionKey, byte[] indata, byte[] outdata) ;
		
		/// <java-name>
		/// getDUKPTKsn
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getDUKPTKsn", "()[B", "GetGetDUKPTKsnHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		byte[] GetDUKPTKsn () ;

		/// <summary>
		/// The third attribute argument names the connector method on IAidlPinpadInvoker and the
		/// assembly MelroVio. Renaming the invoker, its handler or the assembly without updating
		/// this string breaks the lookup for every caller. The signature "(II)Z" ties slex and
		/// keyId to two Java ints and the result to a Java boolean.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getKeyState", "(II)Z", "GetGetKeyState_IIHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool GetKeyState (int slex, int keyId) ;
		
		/// <java-name>
		/// getMac
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getMac", "(Landroid/os/Bundle;[B)I", "GetGetMac_Landroid_os_Bundle_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		int GetMac (global::Android.OS.Bundle bundle, byte[] data) ;
		
		/// <java-name>
		/// getPin
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getPin", "(Landroid/os/Bundle;Lcom/albetix/cloudpos/aidl/pinpad/GetPinListener;)V", "GetGetPin_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_pinpad_GetPinListener_Handler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		void GetPin (global::Android.OS.Bundle bundle, global::Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListener getPinListener) ;
		
		/// <java-name>
		/// getRandom
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getRandom", "()[B", "GetGetRandomHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		byte[] GetRandom () ;
		
		/// <java-name>
		/// loadDuKPTkey
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("loadDuKPTkey", "([B[B)Z", "GetLoadDuKPTkey_arrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool LoadDuKPTkey (byte[] data, byte[] checkValue) ;
		
		/// <java-name>
		/// loadEncryptMainkey
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("loadEncryptMainkey", "(II[B[B)Z", "GetLoadEncryptMainkey_IIarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool LoadEncryptMainkey (int slex, int keyID, byte[] data, byte[] checkValue) ;
		
		/// <java-name>
		/// loadMainkey
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("loadMainkey", "(I[B[B)Z", "GetLoadMainkey_IarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool LoadMainkey (int keyIndex, byte[] data, byte[] checkValue) ;
		
		/// <java-name>
		/// loadTEK
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("loadTEK", "(I[B[B)Z", "GetLoadTEK_IarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool LoadTEK (int idx, byte[] data, byte[] checkValue) ;
		
		/// <java-name>
		/// loadTWK
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("loadTWK", "(III[B[B)Z", "GetLoadTWK_IIIarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool LoadTWK (int slex, int keyNo, int masterKeyNo, byte[] data, byte[] checkValue) ;
		
		/// <java-name>
		/// loadWorkKey
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("loadWorkKey", "(III[B[B)Z", "GetLoadWorkKey_IIIarrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool LoadWorkKey (int slex, int keyType, int keyIndex, byte[] data, byte[] checkValue) ;

		/// <summary>
		/// The signature "(I)Z" means one Java int in and a Java boolean out. The connector name
		/// follows the same pattern as every other member in this file. That pattern is "Get", then
		/// the Java name, then a suffix built from the parameter types ("_I" here, "_IIIarrayB" for
		/// AlgorithmCal), then "Handler", the Invoker type and the assembly. If the parameter list
		/// changes, both the signature and this handler name have to change with it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setPinKeyboardMode", "(I)Z", "GetSetPinKeyboardMode_IHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		bool SetPinKeyboardMode (int mode) ;
		
		/// <java-name>
		/// stopGetPin
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("stopGetPin", "()V", "GetStopGetPinHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IAidlPinpadInvoker, MelroVio")]
		void StopGetPin () ;
	}
	
	/// <java-name>
	/// com/albetix/cloudpos/aidl/pinpad/GetPinListener
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/pinpad/GetPinListener", "", "Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker")]
	public interface IGetPinListener : global::Android.OS.IInterface {
		
		/// <java-name>
		/// onCancelKeyPress
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onCancelKeyPress", "()V", "GetOnCancelKeyPressHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		void OnCancelKeyPress () ;
		
		/// <java-name>
		/// onConfirmInput
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onConfirmInput", "([B)V", "GetOnConfirmInput_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		void OnConfirmInput (byte[] pinBlock) ;
		
		/// <java-name>
		/// onError
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		void OnError (int errorCode) ;
		
		/// <java-name>
		/// onInputKey
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onInputKey", "(ILjava/lang/String;)V", "GetOnInputKey_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		void OnInputKey (int pinInputNumber, string keyEchoString) ;
		
		/// <java-name>
		/// onStopGetPin
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("onStopGetPin", "()V", "GetOnStopGetPinHandler:Com.Albetix.Cloudpos.Aidl.Pinpad.IGetPinListenerInvoker, MelroVio")]
		void OnStopGetPin () ;
	}
}
