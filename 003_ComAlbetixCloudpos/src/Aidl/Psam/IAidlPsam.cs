#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Psam
{
	/// <java-name>
	/// com/albetix/cloudpos/aidl/psam/AidlPsam
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/psam/AidlPsam", "", "Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker")]
	public interface IAidlPsam : global::Android.OS.IInterface {
		
		/// <java-name>
		/// apduComm
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("apduComm", "([B)[B", "GetApduComm_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		byte[] ApduComm (byte[] cmdBuf) ;
		
		/// <java-name>
		/// close
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		bool Close () ;
		
		/// <java-name>
		/// open
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		bool Open () ;
		
		/// <java-name>
		/// reset
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("reset", "(I)[B", "GetReset_IHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		byte[] Reset (int slex) ;
		
		/// <java-name>
		/// setETU
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("setETU", "(B)Z", "GetSetETU_BHandler:Com.Albetix.Cloudpos.Aidl.Psam.IAidlPsamInvoker, MelroVio")]
		bool SetETU (sbyte clockRate) ;
	}
}
