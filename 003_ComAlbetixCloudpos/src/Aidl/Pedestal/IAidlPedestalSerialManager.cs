/*
 * Binds a Java binder interface that reports a port count, lists serial port names and hands out a
 * binder for a named port. Calls go through the invoker type named in each connector.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;

namespace Com.Albetix.Cloudpos.Aidl.Pedestal
{
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager", "", "Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker")]
    public interface IAidlPedestalSerialManager : global::Android.OS.IInterface {
        
        int Count {
            [global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker, MelroVio")] get;
        }
        
        /// <summary>
        /// The JNI signature carries only a raw java.util.List. The string element type comes from
        /// this C# declaration alone.
        /// </summary>
        [global::Android.Runtime.Register ("enumSerialports", "()Ljava/util/List;", "GetEnumSerialportsHandler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker, MelroVio")]
        global::System.Collections.Generic.IList<string> EnumSerialports ();
        
        /// <summary>
        /// Like IAidlPedestal.SerialManager, this returns an untyped IBinder for the string given.
        /// </summary>
        [global::Android.Runtime.Register ("getSerialport", "(Ljava/lang/String;)Landroid/os/IBinder;", "GetGetSerialport_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Pedestal.IAidlPedestalSerialManagerInvoker, MelroVio")]
        global::Android.OS.IBinder GetSerialport (string p0);
    }
}
