// Stand-in for Xamarin.Essentials.MainThread: hands the action to Xamarin.Forms' Device.BeginInvokeOnMainThread.
using System;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(action);
        }
    }
}
