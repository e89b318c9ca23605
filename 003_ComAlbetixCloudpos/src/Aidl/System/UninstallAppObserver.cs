using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.IO;

namespace Com.Albetix.Cloudpos.Aidl.System
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='UninstallAppObserver']"
    [Register("com/albetix/cloudpos/aidl/system/UninstallAppObserver", "", "Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserverInvoker")]
    public interface IUninstallAppObserver : global::Android.OS.IInterface
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='UninstallAppObserver']/method[@name='onUninstallError' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("onUninstallError", "(I)V", "GetOnUninstallError_IHandler:Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserverInvoker, MelroVio")]
        void OnUninstallError(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='UninstallAppObserver']/method[@name='onUninstallFinished' and count(parameter)=0]"
        [Register("onUninstallFinished", "()V", "GetOnUninstallFinishedHandler:Com.Albetix.Cloudpos.Aidl.System.IUninstallAppObserverInvoker, MelroVio")]
        void OnUninstallFinished();
    }
}
