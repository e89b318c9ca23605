// Stand-in for the POS terminal's device service (the Java side): its binder hands out each device's binder.
using System.Collections.Generic;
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
        readonly BuzzerBinder buzzer = new BuzzerBinder();
        readonly LedBinder led = new LedBinder();
        readonly IcCardBinder icCard = new IcCardBinder();
        readonly RfCardBinder rfCard = new RfCardBinder();
        readonly CpuCardBinder cpuCard = new CpuCardBinder();
        readonly DecoderBinder decoder = new DecoderBinder();
        readonly PedestalBinder pedestal = new PedestalBinder();
        readonly SystemBinder system = new SystemBinder();
        readonly ShellMonitorBinder shell = new ShellMonitorBinder();
        readonly TriggerStatusBinder trigger = new TriggerStatusBinder();
        readonly Dictionary<int, SerialportBinder> serialPorts = new Dictionary<int, SerialportBinder>();
        readonly Dictionary<int, PsamBinder> psams = new Dictionary<int, PsamBinder>();

        public JObject getPrinter() => printer;
        public JObject getBuzzer() => buzzer;
        public JObject getLed() => led;
        public JObject getMagCardReader() => MagCardBinder.Instance;
        public JObject getInsertCardReader() => icCard;
        public JObject getRFIDReader() => rfCard;
        public JObject getCPUCard() => cpuCard;

        public JObject getPinPad(int type) => PinpadBinder.Instance;
        public JObject getEMVL2() => PbocBinder.Instance;
        public JObject getCameraManager() => CameraBinder.Instance;
        public JObject getDecoder() => decoder;
        public JObject getPedestal() => pedestal;
        public JObject getSystemService() => system;
        public JObject getShellMonitor() => shell;
        public JObject getPosTriggerStatus() => trigger;

        public JObject getSerialPort(int port)
        {
            lock (serialPorts)
            {
                if (!serialPorts.TryGetValue(port, out var p))
                    serialPorts[port] = p = new SerialportBinder("ttyS" + port);
                return p;
            }
        }

        public JObject getPSAMReader(int slot)
        {
            lock (psams)
            {
                if (!psams.TryGetValue(slot, out var p))
                    psams[slot] = p = new PsamBinder(slot);
                return p;
            }
        }
    }
}
