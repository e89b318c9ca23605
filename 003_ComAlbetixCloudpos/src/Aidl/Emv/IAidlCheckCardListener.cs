/*
 * Binds a Java card-check callback interface to .NET, with each method's Register attribute naming
 * the Java method, its JNI signature and the invoker handler that connects the two sides. Each
 * callback reports one outcome of a card check: a chip, contactless or magnetic card found, a
 * failed swipe, a timeout, an error code, or cancellation.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
    /// <summary>
    /// The first argument is the Java type name, and the third names the invoker type that links
    /// this interface to its Java counterpart.
    /// </summary>
    [Register("com/albetix/cloudpos/aidl/emv/AidlCheckCardListener", "", "Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker")]
    public interface IAidlCheckCardListener : global::Android.OS.IInterface
    {

        [Register("onCanceled", "()V", "GetOnCanceledHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnCanceled();

        /// <summary>
        /// The JNI signature (I)V means one int argument, the error code, and no return value.
        /// </summary>
        [Register("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnError(int p0);

        [Register("onFindICCard", "()V", "GetOnFindICCardHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnFindICCard();

        /// <summary>
        /// The JNI signature and the handler name on the invoker in the MelroVio assembly must match
        /// the Java side, or calls fail at runtime.
        /// </summary>
        [Register("onFindMagCard", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", "GetOnFindMagCard_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnFindMagCard(global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData p0);

        [Register("onFindRFCard", "()V", "GetOnFindRFCardHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnFindRFCard();

        [Register("onSwipeCardFail", "()V", "GetOnSwipeCardFailHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnSwipeCardFail();

        [Register("onTimeout", "()V", "GetOnTimeoutHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlCheckCardListenerInvoker, MelroVio")]
        void OnTimeout();
    }
}
