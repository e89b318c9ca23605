/*
 * Declares the managed binding for a Java binder interface that drives a PBOC/EMV card
 * transaction. C# code calls these members and the invoker type named in each connector string
 * forwards them over JNI. Card checking and transaction processing return void and take a listener
 * argument, so their outcomes come back through callbacks on IAidlCheckCardListener and
 * IAidlPbocStartListener. By name, most of the import methods pair with request and confirm
 * callbacks on IAidlPbocStartListener. The remaining members read, update and clear the AID, RID,
 * CAPK, TLV and kernel data the interface exposes.
 */
using Android.Runtime;

namespace Com.Albetix.Cloudpos.Aidl.Emv
{
    /// <summary>
    /// The first argument is the Java interface name and the third is the invoker type. When a Java
    /// object reaches C# typed as this interface, the runtime wraps it in that invoker.
    /// </summary>
    [global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/emv/AidlPboc", "", "Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker")]
    public interface IAidlPboc : global::Android.OS.IInterface {
        int AIDSize {
			// The Register attribute sits on the get accessor because Java exposes a getAIDSize()
			// method returning int. Having no setter makes the C# property read-only.
			[global::Android.Runtime.Register ("getAIDSize", "()I", "GetGetAIDSizeHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")] get;
		}

        int RIDSize {
			[global::Android.Runtime.Register ("getRIDSize", "()I", "GetGetRIDSizeHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")] get;
		}
        
        [global::Android.Runtime.Register ("abortPBOC", "()V", "GetAbortPBOCHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void AbortPBOC ();
        
        [global::Android.Runtime.Register ("cancelCheckCard", "()V", "GetCancelCheckCardHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void CancelCheckCard ();
        
        [global::Android.Runtime.Register ("cancelCheckCardWithEncryptedTDK", "()V", "GetCancelCheckCardWithEncryptedTDKHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void CancelCheckCardWithEncryptedTDK ();
        
        /// <summary>
        /// The JNI signature (ZZZIL...;)V decodes as three booleans, an int and the listener,
        /// returning void. Any result of the check therefore reaches the caller only through p4.
        /// </summary>
        [global::Android.Runtime.Register ("checkCard", "(ZZZILcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;)V", "GetCheckCard_ZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void CheckCard (bool p0, bool p1, bool p2, int p3, IAidlCheckCardListener p4);
        
        /// <summary>
        /// This extends CheckCard's argument list with a leading int and a byte array. JNI [B maps
        /// to C# byte[].
        /// </summary>
        [global::Android.Runtime.Register ("checkCardWithEncryptedTDK", "(I[BZZZILcom/albetix/cloudpos/aidl/emv/AidlCheckCardListener;)V", "GetCheckCardWithEncryptedTDK_IarrayBZZZILcom_albetix_cloudpos_aidl_emv_AidlCheckCardListener_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void CheckCardWithEncryptedTDK (int p0, byte[] p1, bool p2, bool p3, bool p4, int p5, IAidlCheckCardListener p6);
        
        [global::Android.Runtime.Register ("clearKernelICTransLog", "()Z", "GetClearKernelICTransLogHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ClearKernelICTransLog ();
        
        [global::Android.Runtime.Register ("endPBOC", "()V", "GetEndPBOCHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void EndPBOC ();
        
        /// <summary>
        /// Each import method has a Java boolean return (Z), surfaced here as bool. The declaration
        /// does not say what a false return means.
        /// </summary>
        [global::Android.Runtime.Register ("importAidSelectRes", "(I)Z", "GetImportAidSelectRes_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportAidSelectRes (int p0);
        
        [global::Android.Runtime.Register ("importAmount", "(Ljava/lang/String;)Z", "GetImportAmount_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportAmount (string p0);
        
        [global::Android.Runtime.Register ("importConfirmCardInfoRes", "(Z)Z", "GetImportConfirmCardInfoRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportConfirmCardInfoRes (bool p0);
        
        [global::Android.Runtime.Register ("importECashTipConfirmRes", "(Z)Z", "GetImportECashTipConfirmRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportECashTipConfirmRes (bool p0);
        
        [global::Android.Runtime.Register ("importMsgConfirmRes", "(Z)Z", "GetImportMsgConfirmRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportMsgConfirmRes (bool p0);
        
        /// <summary>
        /// The signature (ZLjava/lang/String;Ljava/lang/String;)Z takes one boolean flag and two
        /// Java strings, which marshal to C# string.
        /// </summary>
        [global::Android.Runtime.Register ("importOnlineResp", "(ZLjava/lang/String;Ljava/lang/String;)Z", "GetImportOnlineResp_ZLjava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportOnlineResp (bool p0, string p1, string p2);
        
        [global::Android.Runtime.Register ("importPin", "(Ljava/lang/String;)Z", "GetImportPin_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportPin (string p0);
        
        [global::Android.Runtime.Register ("importUserAuthRes", "(Z)Z", "GetImportUserAuthRes_ZHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool ImportUserAuthRes (bool p0);
        
        /// <summary>
        /// The Java method returns a plain int (()I). The meaning of its values is not stated here.
        /// </summary>
        [global::Android.Runtime.Register ("isExistAidPublicKey", "()I", "GetIsExistAidPublicKeyHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        int IsExistAidPublicKey ();
        
        /// <summary>
        /// Both inputs and the result are java.lang.String, marshalled to and from C# string.
        /// </summary>
        [global::Android.Runtime.Register ("parseTLV", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetParseTLV_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        string ParseTLV (string p0, string p1);
        
        /// <summary>
        /// This returns void, so the transaction's progress and result arrive as calls on p1.
        /// EmvTransData is a bound Java class passed by reference through JNI.
        /// </summary>
        [global::Android.Runtime.Register ("processPBOC", "(Lcom/albetix/cloudpos/aidl/emv/EmvTransData;Lcom/albetix/cloudpos/aidl/emv/AidlPbocStartListener;)V", "GetProcessPBOC_Lcom_albetix_cloudpos_aidl_emv_EmvTransData_Lcom_albetix_cloudpos_aidl_emv_AidlPbocStartListener_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void ProcessPBOC (EmvTransData p0, IAidlPbocStartListener p1);
        
        [global::Android.Runtime.Register ("readAID", "(I)[B", "GetReadAID_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        byte[] ReadAID (int p0);
        
        [global::Android.Runtime.Register ("readKernelData", "([Ljava/lang/String;[B)I", "GetReadKernelData_arrayLjava_lang_String_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        int ReadKernelData (string[] p0, byte[] p1);
        
        /// <summary>
        /// This takes an int, a byte array and a string array, in that order, and returns a byte
        /// array.
        /// </summary>
        [global::Android.Runtime.Register ("readKernelEDData", "(I[B[Ljava/lang/String;)[B", "GetReadKernelEDData_IarrayBarrayLjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        byte[] ReadKernelEDData (int p0, byte[] p1, string[] p2);
        
        [global::Android.Runtime.Register ("readRID", "(I)[B", "GetReadRID_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        byte[] ReadRID (int p0);
        
        [global::Android.Runtime.Register ("setEmvKernelType", "(I)Z", "GetSetEmvKernelType_IHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool SetEmvKernelType (int p0);
        
        [global::Android.Runtime.Register ("setTlv", "(Ljava/lang/String;[B)V", "GetSetTlv_Ljava_lang_String_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void SetTlv (string p0, byte[] p1);
        
        [global::Android.Runtime.Register ("setTlvWithEncoding", "(Ljava/lang/String;[BI)V", "GetSetTlvWithEncoding_Ljava_lang_String_arrayBIHandler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        void SetTlvWithEncoding (string p0, byte[] p1, int p2);
        
        [global::Android.Runtime.Register ("updateAID", "(ILjava/lang/String;)Z", "GetUpdateAID_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool UpdateAID (int p0, string p1);
        
        /// <summary>
        /// This shares UpdateAID's shape, an int and a string returning bool.
        /// </summary>
        [global::Android.Runtime.Register ("updateCAPK", "(ILjava/lang/String;)Z", "GetUpdateCAPK_ILjava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Emv.IAidlPbocInvoker, MelroVio")]
        bool UpdateCAPK (int p0, string p1);
    }
}
