#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Cpucard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/cpucard/AidlCPUCard", "", "Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker")]
	public interface IAidlCPUCard : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']/method[@name='changePassword' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("changePassword", "([B[B)Z", "GetChangePassword_arrayBarrayBHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		bool ChangePassword (byte[] p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']/method[@name='open' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("open", "(I)I", "GetOpen_IHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		int Open (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']/method[@name='openWithATRVerification' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("openWithATRVerification", "(I[B)I", "GetOpenWithATRVerification_IarrayBHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		int OpenWithATRVerification (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']/method[@name='read' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("read", "([BII)[B", "GetRead_arrayBIIHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		byte[] Read (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.cpucard']/interface[@name='AidlCPUCard']/method[@name='write' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("write", "([BI[B)Z", "GetWrite_arrayBIarrayBHandler:Com.Albetix.Cloudpos.Aidl.Cpucard.IAidlCPUCardInvoker, MelroVio")]
		bool Write (byte[] p0, int p1, byte[] p2);
	}
}

#pragma warning restore 1591
