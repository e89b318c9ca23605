/*
 * Declares the device service that hands out one binder per terminal component, each returned as
 * an untyped IBinder. Getters without arguments appear as read-only properties, while the three
 * that take an int index stay methods. Each member's Register attribute names its Java method and
 * JNI signature together with the handler on IAidlDeviceServiceInvoker through which Java reaches
 * a managed implementation.
 */
#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/AidlDeviceService", "", "Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker")]
	public interface IAidlDeviceService : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Maps to Java getBuzzer. The returned binder carries no managed interface type, so the
		/// caller must know which AIDL interface it serves before wrapping it.
		/// </summary>
		global::Android.OS.IBinder Buzzer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getBuzzer' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBuzzer", "()Landroid/os/IBinder;", "GetGetBuzzerHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getPSAMReader' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getPSAMReader", "(I)Landroid/os/IBinder;", "GetGetPSAMReader_IHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")]
		global::Android.OS.IBinder GetPSAMReader (int p0);

		/// <summary>
		/// Unlike GetPSAMReader, getCPUCard takes no index, so this member cannot select among
		/// readers.
		/// </summary>
		global::Android.OS.IBinder CPUCard {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getCPUCard' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCPUCard", "()Landroid/os/IBinder;", "GetGetCPUCardHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// A managed class implementing this interface supplies only a getter; Java reaches it
		/// through GetGetCameraManagerHandler.
		/// </summary>
		global::Android.OS.IBinder CameraManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getCameraManager' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCameraManager", "()Landroid/os/IBinder;", "GetGetCameraManagerHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Signature ()Landroid/os/IBinder; means no argument and an IBinder result, which is why
		/// it is a property rather than a method.
		/// </summary>
		global::Android.OS.IBinder Decoder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getDecoder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDecoder", "()Landroid/os/IBinder;", "GetGetDecoderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Mapped to Java getEMVL2; the name is kept as it stands in the Java API.
		/// </summary>
		global::Android.OS.IBinder EMVL2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getEMVL2' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEMVL2", "()Landroid/os/IBinder;", "GetGetEMVL2Handler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Kept apart from MagCardReader and RFIDReader; each reader kind has its own getter and
		/// binder.
		/// </summary>
		global::Android.OS.IBinder InsertCardReader {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getInsertCardReader' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInsertCardReader", "()Landroid/os/IBinder;", "GetGetInsertCardReaderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Read-only like every property here; there is no setter on the Java side to map.
		/// </summary>
		global::Android.OS.IBinder Led {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getLed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLed", "()Landroid/os/IBinder;", "GetGetLedHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Mapped to getMagCardReader with no argument, in contrast to the indexed GetPinPad and
		/// GetSerialPort.
		/// </summary>
		global::Android.OS.IBinder MagCardReader {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getMagCardReader' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMagCardReader", "()Landroid/os/IBinder;", "GetGetMagCardReaderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Mapped to Java getPedestal; as with the others, the binder's interface is not expressed
		/// in the managed type.
		/// </summary>
		global::Android.OS.IBinder Pedestal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getPedestal' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPedestal", "()Landroid/os/IBinder;", "GetGetPedestalHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getPinPad' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getPinPad", "(I)Landroid/os/IBinder;", "GetGetPinPad_IHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")]
		global::Android.OS.IBinder GetPinPad (int p0);

		/// <summary>
		/// Mapped to getPosTriggerStatus; the handler named in the attribute is
		/// GetGetPosTriggerStatusHandler on the invoker.
		/// </summary>
		global::Android.OS.IBinder PosTriggerStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getPosTriggerStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPosTriggerStatus", "()Landroid/os/IBinder;", "GetGetPosTriggerStatusHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Mapped to Java getPrinter with the same no-argument IBinder signature as the other
		/// properties.
		/// </summary>
		global::Android.OS.IBinder Printer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getPrinter' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPrinter", "()Landroid/os/IBinder;", "GetGetPrinterHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Mapped to getRFIDReader; unlike the PSAM reader getter, it takes no index.
		/// </summary>
		global::Android.OS.IBinder RFIDReader {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getRFIDReader' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRFIDReader", "()Landroid/os/IBinder;", "GetGetRFIDReaderHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getSerialPort' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getSerialPort", "(I)Landroid/os/IBinder;", "GetGetSerialPort_IHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")]
		global::Android.OS.IBinder GetSerialPort (int p0);

		/// <summary>
		/// Mapped to Java getShellMonitor.
		/// </summary>
		global::Android.OS.IBinder ShellMonitor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getShellMonitor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShellMonitor", "()Landroid/os/IBinder;", "GetGetShellMonitorHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}

		/// <summary>
		/// Last getter of the interface, mapped to Java getSystemService; it returns an IBinder
		/// like every other member.
		/// </summary>
		global::Android.OS.IBinder SystemService {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl']/interface[@name='AidlDeviceService']/method[@name='getSystemService' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSystemService", "()Landroid/os/IBinder;", "GetGetSystemServiceHandler:Com.Albetix.Cloudpos.Aidl.IAidlDeviceServiceInvoker, MelroVio")] get;
		}
	}
}

#pragma warning restore 1591
