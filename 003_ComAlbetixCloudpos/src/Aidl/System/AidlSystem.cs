/*
 * Binds a Java interface into C# for driving a point-of-sale system service. It covers boolean
 * toggles that return a boolean, app install and uninstall that report back through
 * IInstallAppObserver and IUninstallAppObserver callbacks, reboot, APN and clock setting, firmware
 * update calls, and read-only string properties. Every member's Register attribute pairs the Java
 * method name and JNI signature with a connector naming a handler on IAidlSystemInvoker in the
 * MelroVio assembly. The interface holds no state; each call or property read goes to the Java
 * object behind the instance.
 */
using System;

using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.IO;

namespace Com.Albetix.Cloudpos.Aidl.System
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']"
    [Register("com/albetix/cloudpos/aidl/system/AidlSystem", "", "Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker")]
    public interface IAidlSystem : global::Android.OS.IInterface
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='enableDropDownMenu' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("enableDropDownMenu", "(Z)Z", "GetEnableDropDownMenu_ZHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        bool EnableDropDownMenu(bool p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='enableHomeButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("enableHomeButton", "(Z)Z", "GetEnableHomeButton_ZHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        bool EnableHomeButton(bool p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='enablePowerButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("enablePowerButton", "(Z)Z", "GetEnablePowerButton_ZHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        bool EnablePowerButton(bool p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='getUpdateFirmwareState' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getUpdateFirmwareState", "(Ljava/lang/String;)I", "GetGetUpdateFirmwareState_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        int GetUpdateFirmwareState(string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='installApp' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.albetix.cloudpos.aidl.system.InstallAppObserver']]"
        [Register("installApp", "(Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/InstallAppObserver;)V", "GetInstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_InstallAppObserver_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        void InstallApp(string p0, IInstallAppObserver p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='reboot' and count(parameter)=0]"
        [Register("reboot", "()V", "GetRebootHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        void Reboot();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='setAPN' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register("setAPN", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetSetAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        bool SetAPN(string p0, string p1, string p2, string p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='uninstallApp' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.albetix.cloudpos.aidl.system.UninstallAppObserver']]"
        [Register("uninstallApp", "(Ljava/lang/String;Lcom/albetix/cloudpos/aidl/system/UninstallAppObserver;)V", "GetUninstallApp_Ljava_lang_String_Lcom_albetix_cloudpos_aidl_system_UninstallAppObserver_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        void UninstallApp(string p0, IUninstallAppObserver p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='update' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("update", "(I)V", "GetUpdate_IHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        void Update(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='updateFirmware' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [Register("updateFirmware", "(ILjava/lang/String;)Ljava/lang/String;", "GetUpdateFirmware_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        string UpdateFirmware(int p0, string p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/method[@name='updateSysTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("updateSysTime", "(Ljava/lang/String;)Z", "GetUpdateSysTime_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
        bool UpdateSysTime(string p0);

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='AndroidKernelVersion']"
        string AndroidKernelVersion
        {
            // The Register attribute sits on the get accessor rather than on the property because
            // the Java side exposes only a getter method; with no set accessor declared, the
            // property stays read-only from C#.
            [Register("getAndroidKernelVersion", "()Ljava/lang/String;", "GetGetAndroidKernelVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='AndroidOsVersion']"
        string AndroidOsVersion
        {
            // The signature "()Ljava/lang/String;" means the Java method takes no arguments and
            // returns java.lang.String, which the binding surfaces as a .NET string.
            [Register("getAndroidOsVersion", "()Ljava/lang/String;", "GetGetAndroidOsVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='CurSdkVersion']"
        string CurSdkVersion
        {
            // JNI finds the method by its exact name, case included, together with its signature;
            // here getCurSdkVersion maps to the C# name CurSdkVersion with the get prefix dropped.
            [Register("getCurSdkVersion", "()Ljava/lang/String;", "GetGetCurSdkVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='DriverVersion']"
        string DriverVersion
        {
            // The connector text before the colon, GetGetDriverVersionHandler, names the method on
            // IAidlSystemInvoker that supplies the delegate used when Java calls a managed
            // implementation of this getter.
            [Register("getDriverVersion", "()Ljava/lang/String;", "GetGetDriverVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='HardWireVersion']"
        string HardWireVersion
        {
            // The text after the colon names the invoker type and the MelroVio assembly, so
            // renaming either means updating every connector string in this interface.
            [Register("getHardWireVersion", "()Ljava/lang/String;", "GetGetHardWireVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='ICCID']"
        string ICCID
        {
            // Each read is a fresh call to the Java method, and the interface declares no caching,
            // so reading ICCID in a loop repeats the call every time.
            [Register("getICCID", "()Ljava/lang/String;", "GetGetICCIDHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='IMEI']"
        string IMEI
        {
            // A managed class implementing this interface must supply this getter; Java callers
            // reach it through the handler named in the connector.
            [Register("getIMEI", "()Ljava/lang/String;", "GetGetIMEIHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='IMSI']"
        string IMSI
        {
            // The binding adds no checks of its own, so whatever string the Java method returns,
            // an empty one included, is handed straight to the caller.
            [Register("getIMSI", "()Ljava/lang/String;", "GetGetIMSIHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='Ksn']"
        string Ksn
        {
            // Renaming the C# property would not touch Java, because the lookup uses the Java name
            // and signature in the attribute, but the connector's handler must still exist on the
            // invoker.
            [Register("getKsn", "()Ljava/lang/String;", "GetGetKsnHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='LKLOSSpecsVersion']"
        string LKLOSSpecsVersion
        {
            // LKLOSSpecsVersion keeps the Java getter's spelling after the get prefix, so the C#
            // and Java names line up one to one.
            [Register("getLKLOSSpecsVersion", "()Ljava/lang/String;", "GetGetLKLOSSpecsVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='Manufacture']"
        string Manufacture
        {
            // The result is a single string; the binding does no parsing, so any structure inside
            // it is defined by the service, not here.
            [Register("getManufacture", "()Ljava/lang/String;", "GetGetManufactureHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='Model']"
        string Model
        {
            // Declared on an interface, this getter has no body; for Java-backed instances the
            // invoker type named in the connector makes the call into Java.
            [Register("getModel", "()Ljava/lang/String;", "GetGetModelHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='RomVersion']"
        string RomVersion
        {
            // Version strings come back as plain text; nothing in the binding splits or orders
            // them, so comparing two versions is left to the caller.
            [Register("getRomVersion", "()Ljava/lang/String;", "GetGetRomVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='SecurityDriverVersion']"
        string SecurityDriverVersion
        {
            // Any getter added to this interface needs a connector that names a handler actually
            // present on IAidlSystemInvoker, following the Get...Handler pattern used here.
            [Register("getSecurityDriverVersion", "()Ljava/lang/String;", "GetGetSecurityDriverVersionHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='SerialNo']"
        string SerialNo
        {
            // The C# string type gives no guarantee of length or character set; those depend
            // entirely on what the Java side returns.
            [Register("getSerialNo", "()Ljava/lang/String;", "GetGetSerialNoHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.system']/interface[@name='AidlSystem']/property[@name='StoragePath']"
        string StoragePath
        {
            // The path is returned as a string; the binding does not check that it exists or is
            // writable, so any such check falls to the caller.
            [Register("getStoragePath", "()Ljava/lang/String;", "GetGetStoragePathHandler:Com.Albetix.Cloudpos.Aidl.System.IAidlSystemInvoker, MelroVio")]
            get;
        }
    }
}
