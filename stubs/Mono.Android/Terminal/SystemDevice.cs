// Stand-in for the POS terminal's system service, shell monitor and tamper triggers: identity and versions, app install/uninstall, firmware updates, settings, commands kept (never run here), SM4, tamper flags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Jvm;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace Terminal
{
    // The terminal's identity and settings; tests may change them.
    public static class SystemInfo
    {
        public static string AndroidKernelVersion { get; set; } = "4.9.118";
        public static string AndroidOsVersion { get; set; } = "10";
        public static string CurSdkVersion { get; set; } = "29";
        public static string DriverVersion { get; set; } = "1.0.0";
        public static string HardWireVersion { get; set; } = "V1.0";
        public static string ICCID { get; set; } = "89860000000000000000";
        public static string IMEI { get; set; } = "860000000000001";
        public static string IMSI { get; set; } = "460000000000001";
        public static string Ksn { get; set; } = "FFFF0000000000000000";
        public static string LKLOSSpecsVersion { get; set; } = "1.0";
        public static string Manufacture { get; set; } = "Albetix";
        public static string Model { get; set; } = "CloudPOS";
        public static string RomVersion { get; set; } = "1.0.0";
        public static string SecurityDriverVersion { get; set; } = "1.0.0";
        public static string SerialNo { get; set; } = "CP0000000001";
        public static string StoragePath { get; set; } = Path.Combine(Path.GetTempPath(), "cloudpos-storage");

        public static IReadOnlyCollection<string> InstalledApps
        {
            get
            {
                lock (installed)
                {
                    return installed.ToList();
                }
            }
        }
        // The firmware image each component (by type) runs, as the SHA-256 of the image flashed by update.
        public static IReadOnlyDictionary<int, string> Firmware
        {
            get
            {
                lock (firmware)
                {
                    return new Dictionary<int, string>(firmware);
                }
            }
        }

        public static int Reboots { get; internal set; }
        public static (string Name, string Apn, string User, string Password) Apn { get; internal set; }
        public static DateTime? Clock { get; internal set; }
        public static bool HomeButton { get; internal set; } = true;
        public static bool PowerButton { get; internal set; } = true;
        public static bool DropDownMenu { get; internal set; } = true;

        internal static readonly HashSet<string> installed = new HashSet<string>();
        internal static readonly Dictionary<int, string> firmware = new Dictionary<int, string>();
    }

    public static class Shell
    {
        static readonly List<(string Command, bool Root)> commands = new List<(string, bool)>();

        public static IReadOnlyList<(string Command, bool Root)> Commands
        {
            get
            {
                lock (commands)
                {
                    return commands.ToList();
                }
            }
        }

        public static int Recoveries { get; internal set; }

        internal static void Run(string command, bool root)
        {
            lock (commands)
            {
                commands.Add((command, root));
            }
        }
    }

    public static class Tamper
    {
        static byte status;

        public static bool Enabled { get; set; } = true;

        // Sensor 0..7 opens; its bit stays set until cleanTriggerStatus.
        public static void Trigger(int sensor)
        {
            if (Enabled)
                status |= (byte)(1 << sensor);
        }

        internal static byte Status
        {
            get => status;
            set => status = value;
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/SystemBinder", Extends = "com/albetix/cloudpos/aidl/system/AidlSystem$Stub")]
    internal sealed class SystemBinder : JStub
    {
        public string getAndroidKernelVersion() => SystemInfo.AndroidKernelVersion;
        public string getAndroidOsVersion() => SystemInfo.AndroidOsVersion;
        public string getCurSdkVersion() => SystemInfo.CurSdkVersion;
        public string getDriverVersion() => SystemInfo.DriverVersion;
        public string getHardWireVersion() => SystemInfo.HardWireVersion;
        public string getICCID() => SystemInfo.ICCID;
        public string getIMEI() => SystemInfo.IMEI;
        public string getIMSI() => SystemInfo.IMSI;
        public string getKsn() => SystemInfo.Ksn;
        public string getLKLOSSpecsVersion() => SystemInfo.LKLOSSpecsVersion;
        public string getManufacture() => SystemInfo.Manufacture;
        public string getModel() => SystemInfo.Model;
        public string getRomVersion() => SystemInfo.RomVersion;
        public string getSecurityDriverVersion() => SystemInfo.SecurityDriverVersion;
        public string getSerialNo() => SystemInfo.SerialNo;
        public string getStoragePath() => SystemInfo.StoragePath;

        // An .apk file installs under its file name; the observer hears onInstallFinished or onInstallError.
        public void installApp(string path, JObject observer)
        {
            if (path == null || !path.EndsWith(".apk", StringComparison.OrdinalIgnoreCase) || !File.Exists(path))
            {
                VM.Send(observer, "onInstallError", "(I)V", Errors.BadArgument);
                return;
            }
            lock (SystemInfo.installed)
            {
                SystemInfo.installed.Add(Path.GetFileNameWithoutExtension(path));
            }
            VM.Send(observer, "onInstallFinished", "()V");
        }

        public void uninstallApp(string packageName, JObject observer)
        {
            bool removed;
            lock (SystemInfo.installed)
            {
                removed = packageName != null && SystemInfo.installed.Remove(packageName);
            }
            if (removed)
                VM.Send(observer, "onUninstallFinished", "()V");
            else
                VM.Send(observer, "onUninstallError", "(I)V", Errors.NoApplication);
        }

        public void reboot() => SystemInfo.Reboots++;

        readonly Dictionary<string, (int Type, string Image)> staged = new Dictionary<string, (int, string)>();
        readonly HashSet<string> flashed = new HashSet<string>();

        // A firmware image (a non-empty file) is staged for its component type and gets an id; update(type) flashes what is staged
        // for that type and restarts the terminal. The state of an id: 1 staged, 0 flashed.
        public string updateFirmware(int type, string path)
        {
            if (path == null || !File.Exists(path) || new FileInfo(path).Length == 0)
                return null;
            var id = Guid.NewGuid().ToString("N");
            lock (staged)
            {
                staged[id] = (type, Hex.Of(SHA256.HashData(File.ReadAllBytes(path))));
            }
            return id;
        }

        public int getUpdateFirmwareState(string id)
        {
            lock (staged)
            {
                return id == null ? Errors.BadArgument : flashed.Contains(id) ? 0 : staged.ContainsKey(id) ? 1 : Errors.BadArgument;
            }
        }

        public void update(int type)
        {
            lock (staged)
            {
                var ids = staged.Where(s => s.Value.Type == type).Select(s => s.Key).ToList();
                if (ids.Count == 0)
                    return;
                lock (SystemInfo.firmware)
                {
                    foreach (var id in ids)
                    {
                        SystemInfo.firmware[type] = staged[id].Image;
                        staged.Remove(id);
                        flashed.Add(id);
                    }
                }
            }
            SystemInfo.Reboots++;
        }

        public bool setAPN(string name, string apn, string user, string password)
        {
            if (string.IsNullOrEmpty(apn))
                return false;
            SystemInfo.Apn = (name, apn, user, password);
            return true;
        }

        // yyyyMMddHHmmss
        public bool updateSysTime(string time)
        {
            if (!DateTime.TryParseExact(time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t))
                return false;
            SystemInfo.Clock = t;
            return true;
        }

        public bool enableHomeButton(bool enable)
        {
            SystemInfo.HomeButton = enable;
            return true;
        }

        public bool enablePowerButton(bool enable)
        {
            SystemInfo.PowerButton = enable;
            return true;
        }

        public bool enableDropDownMenu(bool enable)
        {
            SystemInfo.DropDownMenu = enable;
            return true;
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/ShellMonitorBinder", Extends = "com/albetix/cloudpos/aidl/shellmonitor/AidlShellMonitor$Stub")]
    internal sealed class ShellMonitorBinder : JStub
    {
        public bool executeCmd(string cmd)
        {
            if (string.IsNullOrWhiteSpace(cmd))
                return false;
            Shell.Run(cmd, false);
            return true;
        }

        // The authorisation a root command needs: HMAC-SHA256 of the command under the serial number, first 8 bytes.
        public byte[] getRootAuth(string cmd) => cmd == null ? null : HMACSHA256.HashData(Encoding.ASCII.GetBytes(SystemInfo.SerialNo), Encoding.UTF8.GetBytes(cmd)).Take(8).ToArray();

        public bool executeRootCMD(string name, string cmd, string flag)
        {
            if (cmd == null || !string.Equals(flag, Hex.Of(getRootAuth(cmd)), StringComparison.OrdinalIgnoreCase))
                return false;
            Shell.Run(cmd, true);
            return true;
        }

        public string getHardwareSNPlaintext() => SystemInfo.SerialNo;

        // The serial number encrypted (DES, zero padding) under the caller's 8-byte random.
        public byte[] getHardwareSNCiphertext(byte[] rand) => rand == null || rand.Length != 8 ? null : Crypto.Ecb(rand, Encoding.ASCII.GetBytes(SystemInfo.SerialNo), true);

        // SM4 (GB/T 32907) in ECB under the 16-byte key flag; data is zero-padded to whole 16-byte blocks.
        public byte[] getSM4Ncryption(byte[] flag, byte[] data)
        {
            if (flag == null || flag.Length != 16 || data == null)
                return null;
            var sm4 = new SM4Engine();
            sm4.Init(true, new KeyParameter(flag));
            var output = new byte[(data.Length + 15) / 16 * 16];
            Array.Copy(data, output, data.Length);
            for (int i = 0; i < output.Length; i += 16)
                sm4.ProcessBlock(output, i, output, i);
            return output;
        }

        public bool canRecovery() => true;

        public void recovery() => Shell.Recoveries++;
    }

    [JavaClass("com/albetix/cloudpos/terminal/TriggerStatusBinder", Extends = "com/albetix/cloudpos/aidl/trigger/AidlTriggerStatus$Stub")]
    internal sealed class TriggerStatusBinder : JStub
    {
        public byte[] getTriggerStatus() => new[] { Tamper.Status };

        public bool cleanTriggerStatus()
        {
            Tamper.Status = 0;
            return true;
        }

        public int getTamperEnableState() => Tamper.Enabled ? 1 : 0;
    }
}
