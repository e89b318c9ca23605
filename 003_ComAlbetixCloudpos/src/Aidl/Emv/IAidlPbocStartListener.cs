/*
 * Declares the callback interface that a transaction started by IAidlPboc.ProcessPBOC reports back
 * through. A C# class implementing it receives Java calls through the handler each connector names
 * on the invoker type. The request and confirm callbacks carry prompts for amount, PIN, AID
 * choice, user auth and tips. Their names pair with the import methods on IAidlPboc, which send
 * the answers back. The other callbacks deliver card info, balances, logs, errors and the final
 * int result. Every method returns void, so the listener cannot answer through a return value.
 */
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
    /// <summary>
    /// The invoker type named here lets a Java-side listener object be used from C#. The connectors
    /// on the methods let a managed implementation be called from Java.
    /// </summary>
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/emv/AidlPbocStartListener", "", "Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker")]
    public interface IAidlPbocStartListener : global::Android.OS.IInterface {

        [global::Android.Runtime.Register ("onConfirmCardInfo", "(Lcom/albetix/cloudpos/aidl/emv/CardInfo;)V", "GetOnConfirmCardInfo_Lcom_albetix_cloudpos_aidl_emv_CardInfo_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnConfirmCardInfo (global::Com.Albetix.Cloudpos.Aidl.Emv.CardInfo p0);
        
        [global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnError (int p0);
        
        /// <summary>
        /// The third argument is an array of the bound Java class PCardLoadLog, signature
        /// [Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;.
        /// </summary>
        [global::Android.Runtime.Register ("onReadCardLoadLog", "(Ljava/lang/String;Ljava/lang/String;[Lcom/albetix/cloudpos/aidl/emv/PCardLoadLog;)V", "GetOnReadCardLoadLog_Ljava_lang_String_Ljava_lang_String_arrayLcom_albetix_cloudpos_aidl_emv_PCardLoadLog_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnReadCardLoadLog (string p0, string p1, global::Com.Albetix.Cloudpos.Aidl.Emv.PCardLoadLog[] p2);
        
        /// <summary>
        /// Four Java strings arrive as four C# strings. Their order follows the Java declaration.
        /// </summary>
        [global::Android.Runtime.Register ("onReadCardOffLineBalance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReadCardOffLineBalance_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnReadCardOffLineBalance (string p0, string p1, string p2, string p3);
        
        [global::Android.Runtime.Register ("onReadCardTransLog", "([Lcom/albetix/cloudpos/aidl/emv/PCardTransLog;)V", "GetOnReadCardTransLog_arrayLcom_albetix_cloudpos_aidl_emv_PCardTransLog_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnReadCardTransLog (global::Com.Albetix.Cloudpos.Aidl.Emv.PCardTransLog[] p0);
        
        [global::Android.Runtime.Register ("onRequestOnline", "()V", "GetOnRequestOnlineHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnRequestOnline ();
        
        [global::Android.Runtime.Register ("onTransResult", "(I)V", "GetOnTransResult_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void OnTransResult (int p0);
        
        /// <summary>
        /// This receives an int and a string array, per (I[Ljava/lang/String;)V.
        /// </summary>
        [global::Android.Runtime.Register ("requestAidSelect", "(I[Ljava/lang/String;)V", "GetRequestAidSelect_IarrayLjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void RequestAidSelect (int p0, string[] p1);
        
        [global::Android.Runtime.Register ("requestEcashTipsConfirm", "()V", "GetRequestEcashTipsConfirmHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void RequestEcashTipsConfirm ();
        
        [global::Android.Runtime.Register ("requestImportAmount", "(I)V", "GetRequestImportAmount_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void RequestImportAmount (int p0);
        
        /// <summary>
        /// The parameter order is int, boolean, String, matching the JNI signature
        /// (IZLjava/lang/String;)V.
        /// </summary>
        [global::Android.Runtime.Register ("requestImportPin", "(IZLjava/lang/String;)V", "GetRequestImportPin_IZLjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void RequestImportPin (int p0, bool p1, string p2);
        
        [global::Android.Runtime.Register ("requestTipsConfirm", "(Ljava/lang/String;)V", "GetRequestTipsConfirm_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void RequestTipsConfirm (string p0);
        
        [global::Android.Runtime.Register ("requestUserAuth", "(ILjava/lang/String;)V", "GetRequestUserAuth_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocStartListenerInvoker, MelroVio")]
        void RequestUserAuth (int p0, string p1);
    }
}
