/*
 * Declares the C# binding for a Java shell-monitor service, registered member by member to
 * handlers on IAidlShellMonitorInvoker. ExecuteCmd and ExecuteRootCMD send command strings, the
 * latter with a name and a flag, and report a bool. GetHardwareSNCiphertext, GetRootAuth and
 * GetSM4Ncryption exchange byte arrays or strings for byte arrays. Recovery returns nothing, so
 * CanRecovery is the only status this interface exposes for it.
 */
#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Shellmonitor
{
	/// <java-name>
	/// com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor", "", "Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker")]
	public interface IAidlShellMonitor : global::Android.OS.IInterface {
		
		/// <java-name>
		/// canRecovery
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("canRecovery", "()Z", "GetCanRecoveryHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		bool CanRecovery () ;
		
		/// <java-name>
		/// executeCmd
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("executeCmd", "(Ljava/lang/String;)Z", "GetExecuteCmd_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		bool ExecuteCmd (string cmd) ;
		
		/// <java-name>
		/// executeRootCMD
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("executeRootCMD", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetExecuteRootCMD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		bool ExecuteRootCMD (string name, string cmd, string flag) ;
		
		/// <java-name>
		/// getHardwareSNCiphertext
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getHardwareSNCiphertext", "([B)[B", "GetGetHardwareSNCiphertext_arrayBHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		byte[] GetHardwareSNCiphertext (byte[] rand) ;
		
		/// <java-name>
		/// getRootAuth
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getRootAuth", "(Ljava/lang/String;)[B", "GetGetRootAuth_Ljava_lang_String_Handler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		byte[] GetRootAuth (string cmd) ;
		
		/// <java-name>
		/// getSM4Ncryption
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("getSM4Ncryption", "([B[B)[B", "GetGetSM4Ncryption_arrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		byte[] GetSM4Ncryption (byte[] flag, byte[] data) ;
		
		/// <java-name>
		/// recovery
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("recovery", "()V", "GetRecoveryHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
		void Recovery () ;

		/// <java-name>
		/// getHardwareSNPlaintext
		/// </java-name>
		string HardwareSNPlaintext {
			// Read-only property registered to getHardwareSNPlaintext with signature
			// "()Ljava/lang/String;", so the Java String arrives as a C# string. It takes no
			// input, while GetHardwareSNCiphertext is a method that needs a rand byte array.
			[global::Android.Runtime.Register ("getHardwareSNPlaintext", "()Ljava/lang/String;", "GetGetHardwareSNPlaintextHandler:Com.Albetix.Cloudpos.Aidl.Shellmonitor.IAidlShellMonitorInvoker, MelroVio")]
			get;
		}
	}
}
