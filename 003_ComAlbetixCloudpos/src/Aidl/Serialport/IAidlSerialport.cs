#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Serialport
{
	/// <java-name>
	/// com/albetix/cloudpos/aidl/serialport/AidlSerialport
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/serialport/AidlSerialport", "", "Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker")]
	public interface IAidlSerialport : global::Android.OS.IInterface {
		
		/// <java-name>
		/// close
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("close", "()Z", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		bool Close () ;
		
		/// <java-name>
		/// init
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("init", "(IBBB)Z", "GetInit_IBBBHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		bool Init (int baudrate, sbyte databits, sbyte parity, sbyte stopbits) ;
		
		/// <java-name>
		/// open
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("open", "()Z", "GetOpenHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		bool Open () ;
		
		/// <java-name>
		/// readData
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("readData", "(I)[B", "GetReadData_IHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		byte[] ReadData (int timeout) ;
		
		/// <java-name>
		/// sendData
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("sendData", "([BI)Z", "GetSendData_arrayBIHandler:Com.Albetix.Cloudpos.Aidl.Serialport.IAidlSerialportInvoker, MelroVio")]
		bool SendData (byte[] data, int dataLen) ;
	}
}
