/*
 * Binds a Java binder interface for contact IC card access. It has open, close, reset and halt
 * calls, a raw APDU exchange, and a read-only isExist property. Calls go from C# through the
 * invoker type named in each connector string.
 */
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Iccard
{
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/iccard/AidlICCard", "", "Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker")]
    public interface IAidlICCard : global::Android.OS.IInterface {

        bool IsExist {
            [global::Android.Runtime.Register ("isExist", "()Z", "GetIsExistHandler:Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker, MelroVio")] get;
        }

        /// <summary>
        /// The signature ([B)[B takes one byte array and returns one. The response is a new array
        /// from Java, not the argument filled in place.
        /// </summary>
        [global::Android.Runtime.Register ("apduComm", "([B)[B", "GetApduComm_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker, MelroVio")]
        byte[] ApduComm (byte[] p0);
        
        [global::Android.Runtime.Register ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker, MelroVio")]
        bool Close ();
        
        [global::Android.Runtime.Register ("halt", "()I", "GetHaltHandler:Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker, MelroVio")]
        int Halt ();
        
        [global::Android.Runtime.Register ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker, MelroVio")]
        bool Open ();
        
        /// <summary>
        /// This takes an int and returns a byte array, per (I)[B.
        /// </summary>
        [global::Android.Runtime.Register ("reset", "(I)[B", "GetReset_IHandler:Com.Albetix.Cloudpos.Aidl.Iccard.IAidlICCardInvoker, MelroVio")]
        byte[] Reset (int p0);
    }
}
