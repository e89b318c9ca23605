/*
 * Binds a Java binder interface for magnetic card reading. Open and Close return booleans. The two
 * search methods return void and report through IMagCardListener or IEncryptMagCardListener, and
 * StopSearch takes no arguments.
 */
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/magcard/AidlMagCard", "", "Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker")]
    public interface IAidlMagCard : global::Android.OS.IInterface {
        
        [global::Android.Runtime.Register ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
        bool Close ();
        
        [global::Android.Runtime.Register ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
        bool Open ();
        
        /// <summary>
        /// The int and the listener are the only inputs. With a void return, outcomes arrive on p1.
        /// </summary>
        [global::Android.Runtime.Register ("searchCard", "(ILcom/albetix/cloudpos/aidl/magcard/MagCardListener;)V", "GetSearchCard_ILcom_albetix_cloudpos_aidl_magcard_MagCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
        void SearchCard (int p0, IMagCardListener p1);
        
        /// <summary>
        /// In the JNI signature (IBB[BBL...;)V a lone B is a Java byte, which is signed and so
        /// becomes C# sbyte. The [B array becomes C# byte[].
        /// </summary>
        [global::Android.Runtime.Register ("searchEncryptCard", "(IBB[BBLcom/albetix/cloudpos/aidl/magcard/EncryptMagCardListener;)V", "GetSearchEncryptCard_IBBarrayBBLcom_albetix_cloudpos_aidl_magcard_EncryptMagCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
        void SearchEncryptCard (int p0, sbyte p1, sbyte p2, byte[] p3, sbyte p4, IEncryptMagCardListener p5);
        
        [global::Android.Runtime.Register ("stopSearch", "()V", "GetStopSearchHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IAidlMagCardInvoker, MelroVio")]
        void StopSearch ();
    }
}
