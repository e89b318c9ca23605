// Stand-in for Plugin.DeviceInfo: reports this machine (OS, OS version, a stable id from the machine name) and the entry assembly's version.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        static readonly Lazy<DeviceInfoImplementation> current = new Lazy<DeviceInfoImplementation>(() => new DeviceInfoImplementation());

        public static DeviceInfoImplementation Current => current.Value;
    }

    public class DeviceInfoImplementation
    {
        readonly Version appVersion = (Assembly.GetEntryAssembly() ?? typeof(DeviceInfoImplementation).Assembly).GetName().Version ?? new Version(1, 0);

        /// <summary>Stable per machine: the first 16 hex digits of SHA-256 over the machine name.</summary>
        public string Id
        {
            get
            {
                using (var sha = SHA256.Create())
                {
                    var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                    // The plugin takes Id from the device's own identifier, while this stub hashes
                    // only the machine name, so two machines with the same name get the same Id.
                    return BitConverter.ToString(hash, 0, 8).Replace("-", "").ToLowerInvariant();
                }
            }
        }

        public Platform Platform
        {
            get
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    return Platform.Windows;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                    return Platform.macOS;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    return Platform.Linux;
                return Platform.Unknown;
            }
        }

        public string Version => Environment.OSVersion.Version.ToString();

        public string AppVersion => appVersion.ToString(2);

        public string AppBuild => Math.Max(appVersion.Build, 0).ToString();
    }
}

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform
    {
        Unknown,
        Windows,
        macOS,
        Linux
    }
}
