/*
 * Binds a Java binder interface with one call, SetLed, which takes an int and a boolean and
 * returns a boolean.
 */
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Led
{
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/led/AidlLed", "", "Com.Albetix.Cloudpos.Aidl.Led.IAidlLedInvoker")]
    public interface IAidlLed : global::Android.OS.IInterface {
        
        [global::Android.Runtime.Register ("setLed", "(IZ)Z", "GetSetLed_IZHandler:Com.Albetix.Cloudpos.Aidl.Led.IAidlLedInvoker, MelroVio")]
        bool SetLed (int p0, bool p1);
    }
}
