/*
 * Checks the system service: its serial number and model, installing and removing an app, and
 * staging and flashing a firmware image. Install and uninstall report through observer callbacks,
 * and the test waits on these before reading the simulated terminal's state in
 * Terminal.SystemInfo.
 */
using System.IO;
using System.Threading;
using Com.Albetix.Cloudpos.Aidl.System;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    public class SystemTests
    {
        class InstallObserver : InstallAppObserverStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            /// <summary>
            /// Error starts at 1 so that only a finished callback leaves it at 0.
            /// </summary>
            public int Error = 1;

            public override void OnInstallFinished()
            {
                Error = 0;
                Done.Set();
            }

            public override void OnInstallError(int error)
            {
                Error = error;
                Done.Set();
            }
        }

        class UninstallObserver : UninstallAppObserverStub
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public int Error = 1;

            public override void OnUninstallFinished()
            {
                Error = 0;
                Done.Set();
            }

            public override void OnUninstallError(int error)
            {
                Error = error;
                Done.Set();
            }
        }

        [Fact]
        public void SystemTellsItsIdentityAndInstallsAndUninstallsApps()
        {
            var system = AidlSystemStub.AsInterface(DeviceServiceConnection.Connect().SystemService);
            Assert.Equal(Pos.SystemInfo.SerialNo, system.SerialNo);
            Assert.Equal(Pos.SystemInfo.Model, system.Model);

            var apk = Path.Combine(Path.GetTempPath(), "com.selraria.wallet.apk");
            // The file holds just two bytes, and the test expects the installed package to be
            // named after the file without .apk.
            File.WriteAllBytes(apk, new byte[] { 0x50, 0x4B });
            var installed = new InstallObserver();
            system.InstallApp(apk, installed);
            Assert.True(installed.Done.Wait(5000));
            Assert.Equal(0, installed.Error);
            Assert.Contains("com.selraria.wallet", Pos.SystemInfo.InstalledApps);

            var removed = new UninstallObserver();
            system.UninstallApp("com.selraria.wallet", removed);
            Assert.True(removed.Done.Wait(5000));
            Assert.Equal(0, removed.Error);
            Assert.DoesNotContain("com.selraria.wallet", Pos.SystemInfo.InstalledApps);

            // A firmware image is staged, then flashed by update with a restart.
            Assert.Null(system.UpdateFirmware(1, apk + ".missing"));
            var id = system.UpdateFirmware(1, apk);
            // The staged image reports state 1, and it reports 0 once Update has flashed it.
            Assert.Equal(1, system.GetUpdateFirmwareState(id));
            int reboots = Pos.SystemInfo.Reboots;
            system.Update(1);
            Assert.Equal(0, system.GetUpdateFirmwareState(id));
            // Firmware slot 1 then holds the hex SHA-256 of the file, and the reboot count goes up
            // by exactly one.
            Assert.Equal(System.Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(File.ReadAllBytes(apk))), Pos.SystemInfo.Firmware[1]);
            Assert.Equal(reboots + 1, Pos.SystemInfo.Reboots);
            File.Delete(apk);
        }
    }
}
