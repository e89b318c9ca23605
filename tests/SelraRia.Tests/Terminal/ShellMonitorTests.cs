/*
 * Checks that plain shell commands run and that a root command runs only with the authorisation
 * GetRootAuth gives for that exact command. It also checks the monitor's serial number and its SM4
 * output.
 */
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
            // Commands records each command with a flag, and the flag is true for this root
            // command.
            Assert.Contains(("setprop persist.sys.x 1", true), Pos.Shell.Commands);
            Assert.Equal(Pos.SystemInfo.SerialNo, shell.HardwareSNPlaintext);

            // SM4 with the GB/T 32907 example key and block.
            var block = System.Convert.FromHexString("0123456789ABCDEFFEDCBA9876543210");
            // The same 16 bytes serve as both the key and the plaintext.
            Assert.Equal("681EDF34D206965E86B3E94F536E4246", System.Convert.ToHexString(shell.GetSM4Ncryption(block, block)));
        }
    }
}
