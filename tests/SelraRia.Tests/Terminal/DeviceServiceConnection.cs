/*
 * Gives every test its entry point to the simulated terminal. Each Connect makes a new binding and
 * blocks until the connection callback fills in the service.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Albetix.Cloudpos.Aidl;
using Xunit;

namespace SelraRia.Tests.Terminal
{
    // Binds the terminal's device service the way an Android app does and hands back its interface.
    class DeviceServiceConnection : Java.Lang.Object, IServiceConnection
    {
        readonly ManualResetEventSlim connected = new ManualResetEventSlim();
        IAidlDeviceService service;

        public static IAidlDeviceService Connect()
        {
            var connection = new DeviceServiceConnection();
            var intent = new Intent("com.albetix.cloudpos.DEVICE_SERVICE").SetPackage("com.albetix.cloudpos");
            Assert.True(Application.Context.BindService(intent, connection, Bind.AutoCreate));
            // The wait ends when OnServiceConnected sets the event. If 5 seconds pass without it,
            // the assert fails the test instead of returning a null service.
            Assert.True(connection.connected.Wait(5000));
            return connection.service;
        }

        public void OnServiceConnected(ComponentName name, IBinder binder)
        {
            service = AidlDeviceServiceStub.AsInterface(binder);
            connected.Set();
        }

        public void OnServiceDisconnected(ComponentName name)
        {
        }
    }
}
