using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.IO;

namespace Com.Albetix.Cloudpos.Aidl.System
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='InstallAppObserver']"
    [Register("com/albetix/cloudpos/aidl/system/InstallAppObserver", "", "Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserverInvoker")]
    public interface IInstallAppObserver : global::Android.OS.IInterface
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='InstallAppObserver']/method[@name='onInstallError' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("onInstallError", "(I)V", "GetOnInstallError_IHandler:Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserverInvoker, MelroVio")]
        void OnInstallError(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='InstallAppObserver']/method[@name='onInstallFinished' and count(parameter)=0]"
        [Register("onInstallFinished", "()V", "GetOnInstallFinishedHandler:Com.Albetix.Cloudpos.Aidl.System.IInstallAppObserverInvoker, MelroVio")]
        void OnInstallFinished();
    }
}
