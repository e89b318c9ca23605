/*
 * Binds a Java binder interface exposing a read-only IsCoupled flag and a SerialManager binder,
 * both as property getters.
 */
using Android.Runtime;
using Android.OS;

namespace Com.Albetix.Cloudpos.Aidl.Pedestal
{
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pedestal/AidlPedestal", "", "Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalInvoker")]
    public interface IAidlPedestal : global::Android.OS.IInterface {
        
        bool IsCoupled {
            [global::Android.Runtime.Register ("isCoupled", "()Z", "GetIsCoupledHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalInvoker, MelroVio")] get;
        }
        
        /// <summary>
        /// The getter returns a raw IBinder, signature ()Landroid/os/IBinder;, not a typed
        /// interface. Callers must convert it before calling any methods on it.
        /// </summary>
        global::Android.OS.IBinder SerialManager{
            [global::Android.Runtime.Register ("getSerialManager", "()Landroid/os/IBinder;", "GetGetSerialManagerHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalInvoker, MelroVio")] get;
        }
    }
}
