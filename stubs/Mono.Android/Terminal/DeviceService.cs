// Stand-in for the POS terminal's device service (the Java side): its binder hands out each device's binder.
using Jvm;

namespace Terminal
{
    [JavaClass("com/albetix/cloudpos/terminal/DeviceService", Extends = "com/albetix/cloudpos/aidl/AidlDeviceService$Stub")]
    internal sealed class DeviceService : JStub
    {
        public const string Action = "com.albetix.cloudpos.DEVICE_SERVICE";
        public const string Package = "com.albetix.cloudpos";
        public const string ClassName = "com.albetix.cloudpos.terminal.DeviceService";

        internal static readonly DeviceService Instance = new DeviceService();

        readonly PrinterBinder printer = new PrinterBinder();

        public JObject getPrinter() => printer;
    }
}
