// Stand-in for Android.Content/Android.App service binding: the device's installed services answer BindService with their binder.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    public class Intent
    {
        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; }
        public string Package { get; private set; }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }
    }

    public class ComponentName
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }
    }

    [Register("android/content/ServiceConnection", "", "Android.Content.IServiceConnectionInvoker")]
    public interface IServiceConnection : IJavaObject, IJavaPeerable
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    [Flags]
    public enum Bind
    {
        None = 0,
        AutoCreate = 1,
    }

    public class Context
    {
        // The services installed on this device: intent action -> package, class and the binder its onBind returns.
        static readonly Dictionary<string, (string Package, string Class, Func<Jvm.JObject> OnBind)> installed = new Dictionary<string, (string, string, Func<Jvm.JObject>)>
        {
            [Terminal.DeviceService.Action] = (Terminal.DeviceService.Package, Terminal.DeviceService.ClassName, () => Terminal.DeviceService.Instance),
        };

        // Delivers OnServiceConnected before returning true; false when no installed service answers the intent.
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            // flags is ignored, so binding succeeds without AutoCreate, and OnServiceConnected
            // runs on this thread before BindService returns, whereas Android delivers it later on
            // the main thread.
            if (!installed.TryGetValue(service.Action ?? "", out var s) || (service.Package != null && service.Package != s.Package))
                return false;
            var binder = Java.Lang.Object.GetObject<IBinder>(Jvm.VM.Ref(s.OnBind()), JniHandleOwnership.TransferLocalRef);
            conn.OnServiceConnected(new ComponentName(s.Package, s.Class), binder);
            return true;
        }

        /// <summary>
        /// Does nothing here, while Android throws IllegalArgumentException for a connection that
        /// is not bound and stops further callbacks to one that is.
        /// </summary>
        public virtual void UnbindService(IServiceConnection conn)
        {
        }
    }
}

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        public static Android.Content.Context Context { get; } = new Application();
    }
}
