#pragma warning disable 1591

namespace Com.Albetix.Cloudpos.Aidl.Buzzer
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.albetix.cloudpos.aidl.buzzer']/interface[@name='AidlBuzzer']"
	[global::Android.Runtime.Register ("com/albetix/cloudpos/aidl/buzzer/AidlBuzzer", "", "Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzerInvoker")]
	public interface IAidlBuzzer : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.buzzer']/interface[@name='AidlBuzzer']/method[@name='beep' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("beep", "(II)Z", "GetBeep_IIHandler:Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzerInvoker, MelroVio")]
		bool Beep (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.albetix.cloudpos.aidl.buzzer']/interface[@name='AidlBuzzer']/method[@name='stopBeep' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopBeep", "()Z", "GetStopBeepHandler:Com.Albetix.Cloudpos.Aidl.Buzzer.IAidlBuzzerInvoker, MelroVio")]
		bool StopBeep ();
	}
}

#pragma warning restore 1591
