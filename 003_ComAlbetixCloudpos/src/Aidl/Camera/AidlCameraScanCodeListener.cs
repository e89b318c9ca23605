#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCodeListener']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener", "", "Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker")]
	public interface IAidlCameraScanCodeListener : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCodeListener']/method[@name='onCancel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCancel", "()V", "GetOnCancelHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		void OnCancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCodeListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		void OnError (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCodeListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		void OnResult (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCodeListener']/method[@name='onTimeout' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onTimeout", "()V", "GetOnTimeoutHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListenerInvoker, MelroVio")]
		void OnTimeout ();
	}
}

#pragma warning restore 1591
