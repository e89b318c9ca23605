/*
 * Resolves Java class names in the com/albetix/cloudpos/aidl packages to managed types through the
 * Android runtime's TypeManager. RegisterPackages gives TypeManager one package name and one
 * converter per package. When a class from that package needs a managed type, the matching
 * converter is called with the class's slash-separated Java name. Each converter builds its own
 * static table on first use and hands it to the shared Lookup helper, which finds the entry and
 * loads the managed type by name. The converters are private and reached only through the
 * delegates that RegisterPackages creates, so lookups can only be routed here after it has run.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// The class holds only static fields and static methods. Once a table below is built, it stays
	/// set, because nothing here resets it.
	/// </summary>
	class __TypeRegistrations {
		/// <summary>
		/// Each table field stays null until its package's converter first runs, so a package whose
		/// classes are never looked up never allocates its strings. Entries come in pairs for each
		/// Java interface: the generated Stub class and its nested Proxy.
		/// </summary>
		static string[] package_com_albetix_cloudpos_aidl_mappings;

		static string[] package_com_albetix_cloudpos_aidl_buzzer_mappings;

		static string[] package_com_albetix_cloudpos_aidl_camera_mappings;

		static string[] package_com_albetix_cloudpos_aidl_cpucard_mappings;

		static string[] package_com_albetix_cloudpos_aidl_decoder_mappings;

		static string[] package_com_albetix_cloudpos_aidl_emv_mappings;

		static string[] package_com_albetix_cloudpos_aidl_iccard_mappings;

		static string[] package_com_albetix_cloudpos_aidl_led_mappings;

		static string[] package_com_albetix_cloudpos_aidl_magcard_mappings;

		static string[] package_com_albetix_cloudpos_aidl_pedestal_mappings;

		static string[] package_com_albetix_cloudpos_aidl_pinpad_mappings;

		static string[] package_com_albetix_cloudpos_aidl_printer_mappings;

		static string[] package_com_albetix_cloudpos_aidl_psam_mappings;

		static string[] package_com_albetix_cloudpos_aidl_rfcard_mappings;

		static string[] package_com_albetix_cloudpos_aidl_serialport_mappings;

		static string[] package_com_albetix_cloudpos_aidl_shellmonitor_mappings;

		static string[] package_com_albetix_cloudpos_aidl_system_mappings;

		static string[] package_com_albetix_cloudpos_aidl_trigger_mappings;


		/// <summary>
		/// Registers one converter per package. The root package "com/albetix/cloudpos/aidl" is
		/// listed on its own even though the other packages sit under it, and its table holds only
		/// the device-service entries.
		/// </summary>
		public static void RegisterPackages ()
		{
		// The package array and the converter array are written in the same order, 18 in each. The
		// first name goes with lookup_com_albetix_cloudpos_aidl_package, the second with the
		// buzzer converter, and so on through trigger. Adding a package means adding its name and
		// its converter at the same position in both arrays. A shifted entry would send a
		// package's classes to another package's table, which lists only names with a different
		// package prefix and so finds nothing.
		TypeManager.RegisterPackages (
			new string[]{ "com/albetix/cloudpos/aidl", "com/albetix/cloudpos/aidl/buzzer", "com/albetix/cloudpos/aidl/camera", "com/albetix/cloudpos/aidl/cpucard", "com/albetix/cloudpos/aidl/decoder", "com/albetix/cloudpos/aidl/emv", "com/albetix/cloudpos/aidl/iccard", "com/albetix/cloudpos/aidl/led", "com/albetix/cloudpos/aidl/magcard", "com/albetix/cloudpos/aidl/pedestal", "com/albetix/cloudpos/aidl/pinpad", "com/albetix/cloudpos/aidl/printer", "com/albetix/cloudpos/aidl/psam", "com/albetix/cloudpos/aidl/rfcard", "com/albetix/cloudpos/aidl/serialport", "com/albetix/cloudpos/aidl/shellmonitor", "com/albetix/cloudpos/aidl/system", "com/albetix/cloudpos/aidl/trigger" },
			new Converter<string, Type>[] {
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_buzzer_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_camera_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_cpucard_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_decoder_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_emv_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_iccard_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_led_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_magcard_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_pedestal_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_pinpad_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_printer_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_psam_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_rfcard_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_serialport_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_shellmonitor_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_system_package),
				new Converter<string, Type> (lookup_com_albetix_cloudpos_aidl_trigger_package),
			});
		}

		/// <summary>
		/// Every converter calls this helper. mappings is one package table, and javaType is the
		/// slash-separated Java class name, e.g. "com/albetix/cloudpos/aidl/led/AidlLed$Stub".
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// Each mapping entry is "javaName:managedName". For example, "…/led/AidlLed$Stub"
			// yields "Com.Albetix.Cloudpos.Aidl.Led.AidlLedStub". A null result means this table
			// has no entry for the class.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returning early passes null back to the caller when the table has no entry. Calling
			// Type.GetType with a null name would throw ArgumentNullException instead.
			if (type == null) return null;
			// The managed name carries no assembly name, so Type.GetType(string) searches only the
			// calling assembly and the core library. It also matches case-sensitively and returns
			// null rather than throwing when no type is found.
			return Type.GetType (type);
		}

		/// <summary>
		/// Converter for the root package. Its table holds only the two AidlDeviceService entries,
		/// so classes from the subpackages never resolve here even though their names share this
		/// prefix.
		/// </summary>
		static Type lookup_com_albetix_cloudpos_aidl_package (string klass)
		{
			// The null check makes the table lazy: the first call builds it, and later calls reuse
			// the same array.
			if (package_com_albetix_cloudpos_aidl_mappings == null) {
				package_com_albetix_cloudpos_aidl_mappings = new string[]{ "com/albetix/cloudpos/aidl/AidlDeviceService$Stub:Com.Albetix.Cloudpos.Aidl.AidlDeviceServiceStub", "com/albetix/cloudpos/aidl/AidlDeviceService$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.AidlDeviceServiceStub/Proxy" };
			}
			// For example, klass "com/albetix/cloudpos/aidl/AidlDeviceService$Stub" matches the
			// first entry and resolves Com.Albetix.Cloudpos.Aidl.AidlDeviceServiceStub. A name not
			// in the table gives null.
			return Lookup (package_com_albetix_cloudpos_aidl_mappings, klass);
		}

		/// <summary>
		/// Follows the same lazy pattern as the root converter. There is one interface, AidlBuzzer,
		/// so the table has two entries.
		/// </summary>
		static Type lookup_com_albetix_cloudpos_aidl_buzzer_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_buzzer_mappings == null) {
				// The $Proxy entry maps to AidlBuzzerStub/Proxy. In the managed name, the Java $
				// before Stub is dropped and the one before Proxy becomes a slash.
				package_com_albetix_cloudpos_aidl_buzzer_mappings = new string[]{ "com/albetix/cloudpos/aidl/buzzer/AidlBuzzer$Stub:Com.Albetix.Cloudpos.Aidl.Buzzer.AidlBuzzerStub", "com/albetix/cloudpos/aidl/buzzer/AidlBuzzer$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Buzzer.AidlBuzzerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_buzzer_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_camera_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_camera_mappings == null) {
				// Four entries: AidlCameraScanCode and AidlCameraScanCodeListener, each as Stub
				// and Stub$Proxy.
				package_com_albetix_cloudpos_aidl_camera_mappings = new string[]{ "com/albetix/cloudpos/aidl/camera/AidlCameraScanCode$Stub:Com.Albetix.Cloudpos.Aidl.Camera.AidlCameraScanCodeStub", "com/albetix/cloudpos/aidl/camera/AidlCameraScanCode$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Camera.AidlCameraScanCodeStub/Proxy", "com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener$Stub:Com.Albetix.Cloudpos.Aidl.Camera.AidlCameraScanCodeListenerStub", "com/albetix/cloudpos/aidl/camera/AidlCameraScanCodeListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Camera.AidlCameraScanCodeListenerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_camera_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_cpucard_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_cpucard_mappings == null) {
				// Managed namespaces capitalize only the first letter of each package segment, so
				// cpucard becomes Cpucard. Class names keep their Java casing, as in AidlCPUCard.
				// A hand-edited entry must match the managed type's exact spelling, because
				// Type.GetType compares case-sensitively here.
				package_com_albetix_cloudpos_aidl_cpucard_mappings = new string[]{ "com/albetix/cloudpos/aidl/cpucard/AidlCPUCard$Stub:Com.Albetix.Cloudpos.Aidl.Cpucard.AidlCPUCardStub", "com/albetix/cloudpos/aidl/cpucard/AidlCPUCard$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Cpucard.AidlCPUCardStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_cpucard_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_decoder_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_decoder_mappings == null) {
				package_com_albetix_cloudpos_aidl_decoder_mappings = new string[]{ "com/albetix/cloudpos/aidl/decoder/AidlDecoderManager$Stub:Com.Albetix.Cloudpos.Aidl.Decoder.AidlDecoderManagerStub", "com/albetix/cloudpos/aidl/decoder/AidlDecoderManager$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Decoder.AidlDecoderManagerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_decoder_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_emv_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_emv_mappings == null) {
				// Six entries, covering three interfaces: AidlCheckCardListener, AidlPboc and
				// AidlPbocStartListener.
				package_com_albetix_cloudpos_aidl_emv_mappings = new string[]{ "com/albetix/cloudpos/aidl/emv/AidlCheckCardListener$Stub:Com.Albetix.Cloudpos.Aidl.Emv.AidlCheckCardListenerStub", "com/albetix/cloudpos/aidl/emv/AidlCheckCardListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Emv.AidlCheckCardListenerStub/Proxy", "com/albetix/cloudpos/aidl/emv/AidlPboc$Stub:Com.Albetix.Cloudpos.Aidl.Emv.AidlPbocStub", "com/albetix/cloudpos/aidl/emv/AidlPboc$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Emv.AidlPbocStub/Proxy", "com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub:Com.Albetix.Cloudpos.Aidl.Emv.AidlPbocStartListenerStub", "com/albetix/cloudpos/aidl/emv/AidlPbocStartListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Emv.AidlPbocStartListenerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_emv_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_iccard_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_iccard_mappings == null) {
				package_com_albetix_cloudpos_aidl_iccard_mappings = new string[]{ "com/albetix/cloudpos/aidl/iccard/AidlICCard$Stub:Com.Albetix.Cloudpos.Aidl.Iccard.AidlICCardStub", "com/albetix/cloudpos/aidl/iccard/AidlICCard$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Iccard.AidlICCardStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_iccard_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_led_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_led_mappings == null) {
				// For example, klass "com/albetix/cloudpos/aidl/led/AidlLed$Stub$Proxy" matches
				// the second entry and yields the managed name
				// Com.Albetix.Cloudpos.Aidl.Led.AidlLedStub/Proxy.
				package_com_albetix_cloudpos_aidl_led_mappings = new string[]{ "com/albetix/cloudpos/aidl/led/AidlLed$Stub:Com.Albetix.Cloudpos.Aidl.Led.AidlLedStub", "com/albetix/cloudpos/aidl/led/AidlLed$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Led.AidlLedStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_led_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_magcard_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_magcard_mappings == null) {
				// Six entries: AidlMagCard plus the EncryptMagCardListener and MagCardListener
				// callback interfaces.
				package_com_albetix_cloudpos_aidl_magcard_mappings = new string[]{ "com/albetix/cloudpos/aidl/magcard/AidlMagCard$Stub:Com.Albetix.Cloudpos.Aidl.Magcard.AidlMagCardStub", "com/albetix/cloudpos/aidl/magcard/AidlMagCard$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Magcard.AidlMagCardStub/Proxy", "com/albetix/cloudpos/aidl/magcard/EncryptMagCardListener$Stub:Com.Albetix.Cloudpos.Aidl.Magcard.EncryptMagCardListenerStub", "com/albetix/cloudpos/aidl/magcard/EncryptMagCardListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Magcard.EncryptMagCardListenerStub/Proxy", "com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub:Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub", "com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Magcard.MagCardListenerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_magcard_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_pedestal_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_pedestal_mappings == null) {
				// Four entries: AidlPedestal and AidlPedestalSerialManager.
				package_com_albetix_cloudpos_aidl_pedestal_mappings = new string[]{ "com/albetix/cloudpos/aidl/pedestal/AidlPedestal$Stub:Com.Albetix.Cloudpos.Aidl.Pedestal.AidlPedestalStub", "com/albetix/cloudpos/aidl/pedestal/AidlPedestal$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Pedestal.AidlPedestalStub/Proxy", "com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager$Stub:Com.Albetix.Cloudpos.Aidl.Pedestal.AidlPedestalSerialManagerStub", "com/albetix/cloudpos/aidl/pedestal/AidlPedestalSerialManager$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Pedestal.AidlPedestalSerialManagerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_pedestal_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_pinpad_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_pinpad_mappings == null) {
				// Four entries: AidlPinpad and its GetPinListener callback interface.
				package_com_albetix_cloudpos_aidl_pinpad_mappings = new string[]{ "com/albetix/cloudpos/aidl/pinpad/AidlPinpad$Stub:Com.Albetix.Cloudpos.Aidl.Pinpad.AidlPinpadStub", "com/albetix/cloudpos/aidl/pinpad/AidlPinpad$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Pinpad.AidlPinpadStub/Proxy", "com/albetix/cloudpos/aidl/pinpad/GetPinListener$Stub:Com.Albetix.Cloudpos.Aidl.Pinpad.GetPinListenerStub", "com/albetix/cloudpos/aidl/pinpad/GetPinListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Pinpad.GetPinListenerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_pinpad_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_printer_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_printer_mappings == null) {
				// Four entries: AidlPrinter and AidlPrinterListener.
				package_com_albetix_cloudpos_aidl_printer_mappings = new string[]{ "com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub:Com.Albetix.Cloudpos.Aidl.Printer.AidlPrinterStub", "com/albetix/cloudpos/aidl/printer/AidlPrinter$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Printer.AidlPrinterStub/Proxy", "com/albetix/cloudpos/aidl/printer/AidlPrinterListener$Stub:Com.Albetix.Cloudpos.Aidl.Printer.AidlPrinterListenerStub", "com/albetix/cloudpos/aidl/printer/AidlPrinterListener$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Printer.AidlPrinterListenerStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_printer_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_psam_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_psam_mappings == null) {
				package_com_albetix_cloudpos_aidl_psam_mappings = new string[]{ "com/albetix/cloudpos/aidl/psam/AidlPsam$Stub:Com.Albetix.Cloudpos.Aidl.Psam.AidlPsamStub", "com/albetix/cloudpos/aidl/psam/AidlPsam$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Psam.AidlPsamStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_psam_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_rfcard_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_rfcard_mappings == null) {
				package_com_albetix_cloudpos_aidl_rfcard_mappings = new string[]{ "com/albetix/cloudpos/aidl/rfcard/AidlRFCard$Stub:Com.Albetix.Cloudpos.Aidl.Rfcard.AidlRFCardStub", "com/albetix/cloudpos/aidl/rfcard/AidlRFCard$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Rfcard.AidlRFCardStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_rfcard_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_serialport_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_serialport_mappings == null) {
				package_com_albetix_cloudpos_aidl_serialport_mappings = new string[]{ "com/albetix/cloudpos/aidl/serialport/AidlSerialport$Stub:Com.Albetix.Cloudpos.Aidl.Serialport.AidlSerialportStub", "com/albetix/cloudpos/aidl/serialport/AidlSerialport$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Serialport.AidlSerialportStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_serialport_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_shellmonitor_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_shellmonitor_mappings == null) {
				package_com_albetix_cloudpos_aidl_shellmonitor_mappings = new string[]{ "com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor$Stub:Com.Albetix.Cloudpos.Aidl.Shellmonitor.AidlShellMonitorStub", "com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Shellmonitor.AidlShellMonitorStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_shellmonitor_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_system_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_system_mappings == null) {
				// Six entries: AidlSystem plus the InstallAppObserver and UninstallAppObserver
				// interfaces.
				package_com_albetix_cloudpos_aidl_system_mappings = new string[]{ "com/albetix/cloudpos/aidl/system/AidlSystem$Stub:Com.Albetix.Cloudpos.Aidl.System.AidlSystemStub", "com/albetix/cloudpos/aidl/system/AidlSystem$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.System.AidlSystemStub/Proxy", "com/albetix/cloudpos/aidl/system/InstallAppObserver$Stub:Com.Albetix.Cloudpos.Aidl.System.InstallAppObserverStub", "com/albetix/cloudpos/aidl/system/InstallAppObserver$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.System.InstallAppObserverStub/Proxy", "com/albetix/cloudpos/aidl/system/UninstallAppObserver$Stub:Com.Albetix.Cloudpos.Aidl.System.UninstallAppObserverStub", "com/albetix/cloudpos/aidl/system/UninstallAppObserver$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.System.UninstallAppObserverStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_system_mappings, klass);
		}

		static Type lookup_com_albetix_cloudpos_aidl_trigger_package (string klass)
		{
			if (package_com_albetix_cloudpos_aidl_trigger_mappings == null) {
				// This is the last converter in the arrays passed to RegisterPackages. Its table
				// has two entries for the single AidlTriggerStatus interface.
				package_com_albetix_cloudpos_aidl_trigger_mappings = new string[]{ "com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus$Stub:Com.Albetix.Cloudpos.Aidl.Trigger.AidlTriggerStatusStub", "com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus$Stub$Proxy:Com.Albetix.Cloudpos.Aidl.Trigger.AidlTriggerStatusStub/Proxy" };
			}
			return Lookup (package_com_albetix_cloudpos_aidl_trigger_mappings, klass);
		}
	}
}
