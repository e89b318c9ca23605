#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Decoder
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.decoder']/interface[@name='AidlDecoderManager']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/decoder/AidlDecoderManager", "", "Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManagerInvoker")]
	public interface IAidlDecoderManager : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.decoder']/interface[@name='AidlDecoderManager']/method[@name='decode' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("decode", "([BII)Ljava/lang/String;", "GetDecode_arrayBIIHandler:Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManagerInvoker, MelroVio")]
		string Decode (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.decoder']/interface[@name='AidlDecoderManager']/method[@name='exit' and count(parameter)=0]"
		[global::Android.Runtime.Register ("exit", "()V", "GetExitHandler:Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManagerInvoker, MelroVio")]
		void Exit ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.decoder']/interface[@name='AidlDecoderManager']/method[@name='init' and count(parameter)=0]"
		[global::Android.Runtime.Register ("init", "()I", "GetInitHandler:Com.Albetix.Cloudpos.Aidl.Decoder.IAidlDecoderManagerInvoker, MelroVio")]
		int Init ();
	}
}

#pragma warning restore 1591
