/*
 * Declares the callback interface passed to IAidlMagCard.SearchCard. A C# implementation receives
 * Java calls through the handlers named on IMagCardListenerInvoker. The methods are four void
 * notifications plus OnSuccess with track data.
 */
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/magcard/MagCardListener", "", "Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListenerInvoker")]
	public interface IMagCardListener : global::Android.OS.IInterface {
        
        [global::Android.Runtime.Register ("onCanceled", "()V", "GetOnCanceledHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListenerInvoker, MelroVio")]
        void OnCanceled();
        
        [global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListenerInvoker, MelroVio")]
        void OnError(int p0);
        
        [global::Android.Runtime.Register ("onGetTrackFail", "()V", "GetOnGetTrackFailHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListenerInvoker, MelroVio")]
        void OnGetTrackFail ();
        
        /// <summary>
        /// TrackData is a bound Java class from the same package. It arrives as a managed wrapper
        /// around the Java object.
        /// </summary>
        [global::Android.Runtime.Register ("onSuccess", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", "GetOnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler:Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListenerInvoker, MelroVio")]
        void OnSuccess(global::Com.Albetix.Cloudpos.Aidl.Magcard.TrackData p0);
        
        [global::Android.Runtime.Register ("onTimeout", "()V", "GetOnTimeoutHandler:Com.Albetix.Cloudpos.Aidl.Magcard.IMagCardListenerInvoker, MelroVio")]
        void OnTimeout();
    }
}
