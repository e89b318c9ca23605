#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Camera
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCode']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/camera/AidlCameraScanCode", "", "Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeInvoker")]
	public interface IAidlCameraScanCode : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCode']/method[@name='scanCode' and count(parameter)=2 and parameter[1][@type='android.os.Bundle'] and parameter[2][@type='com.albetix.cloudpos.aidl.camera.AidlCameraScanCodeListener']]"
		[global::Android.Runtime.Register ("scanCode", "(Landroid/os/Bundle;Lcom/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener;)V", "GetScanCode_Landroid_os_Bundle_Lcom_albetix_cloudpos_aidl_camera_AidlCameraScanCodeListener_Handler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeInvoker, MelroVio")]
		void ScanCode (global::Android.OS.Bundle p0, global::Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.camera']/interface[@name='AidlCameraScanCode']/method[@name='stopScan' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopScan", "()V", "GetStopScanHandler:Com.Albetix.Cloudpos.Aidl.Camera.IAidlCameraScanCodeInvoker, MelroVio")]
		void StopScan ();
	}
}

#pragma warning restore 1591
