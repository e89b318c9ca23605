/*
 * Binds a Java trigger-status interface: one call clears the status and returns a boolean, one
 * returns raw status bytes, and a property reads an int enable state.
 */
using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.IO;

namespace Com.Albetix.Cloudpos.Aidl.Trigger
{
    [Register("com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus", "", "Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker")]
    public interface IAidlTriggerStatus : global::Android.OS.IInterface
    {
        [global::Android.Runtime.Register("cleanTriggerStatus", "()Z", "GetCleanTriggerStatusHandler:Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker, MelroVio")]
        bool CleanTriggerStatus();

        /// <summary>
        /// The JNI signature "()[B" returns a Java byte array, surfaced as byte[]; its layout is
        /// not defined here.
        /// </summary>
        [global::Android.Runtime.Register("getTriggerStatus", "()[B", "GetGetTriggerStatusHandler:Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker, MelroVio")]
        byte[] GetTriggerStatus();

        // Metadata.xml XPath property reference: path="/api/package[@name='com.albetix.cloudpos.aidl.trigger']/interface[@name='AidlTriggerStatus']/property[@name='TamperEnableState']"
        int TamperEnableState
        {
            // Signature "()I" maps to a read-only int property.
            [Register("getTamperEnableState", "()I", "GetGetTamperEnableStateHandler:Com.Albetix.Cloudpos.Aidl.Trigger.IAidlTriggerStatusInvoker, MelroVio")]
            get;
        }
    }
}
