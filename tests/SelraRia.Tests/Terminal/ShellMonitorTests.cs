using Com.Albetix.Cloudpos.Aidl.Shellmonitor;
using Xunit;
using Pos = global::Terminal;

namespace SelraRia.Tests.Terminal
{
    public class ShellMonitorTests
    {
        [Fact]
        public void RootCommandsNeedTheirAuthorisation()
        {
            var shell = AidlShellMonitorStub.AsInterface(DeviceServiceConnection.Connect().ShellMonitor);

            Assert.True(shell.ExecuteCmd("logcat -c"));
            Assert.False(shell.ExecuteRootCMD("app", "setprop persist.sys.x 1", "00"));
            var auth = System.Convert.ToHexString(shell.GetRootAuth("setprop persist.sys.x 1"));
            Assert.True(shell.ExecuteRootCMD("app", "setprop persist.sys.x 1", auth));
            Assert.Contains(("setprop persist.sys.x 1", true), Pos.Shell.Commands);
            Assert.Equal(Pos.SystemInfo.SerialNo, shell.HardwareSNPlaintext);
        }
    }
}
