/*
 * Declares the callback interface passed to IAidlMagCard.SearchEncryptCard. A C# implementation
 * receives one of five Java callbacks through the handlers named on
 * IEncryptMagCardListenerInvoker. Only OnError and OnSuccess carry data.
 */
using System;
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/magcard/EncryptMagCardListener", "", "Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListenerInvoker")]
    public interface IEncryptMagCardListener : global::Android.OS.IInterface {
        
        [global::Android.Runtime.Register ("onCanceled", "()V", "GetOnCanceledHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListenerInvoker, MelroVio")]
        void OnCanceled();
        
        [global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListenerInvoker, MelroVio")]
        void OnError(int p0);
        
        [global::Android.Runtime.Register ("onGetTrackFail", "()V", "GetOnGetTrackFailHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListenerInvoker, MelroVio")]
        void OnGetTrackFail ();
        
        /// <summary>
        /// Unlike IMagCardListener.OnSuccess, this receives a plain string array
        /// ([Ljava/lang/String;) rather than a TrackData object.
        /// </summary>
        [global::Android.Runtime.Register ("onSuccess", "([Ljava/lang/String;)V", "GetOnSuccess_arrayLjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListenerInvoker, MelroVio")]
        void OnSuccess(string[] p0);
        
        [global::Android.Runtime.Register ("onTimeout", "()V", "GetOnTimeoutHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IEncryptMagCardListenerInvoker, MelroVio")]
        void OnTimeout();
    }
}
