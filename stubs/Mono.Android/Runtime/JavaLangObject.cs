// Stand-in for Java.Lang.Object (and Java.IO.ISerializable): a managed peer of a Java object, found again by its handle.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly Dictionary<IntPtr, List<Object>> peers = new Dictionary<IntPtr, List<Object>>();
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        public unsafe Object() : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            var r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The transfer argument is ignored and the handle is stored as given; Mono.Android's
        /// Object turns it into a global reference and deletes a transferred local one.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            lock (peers)
            {
                if (!peers.TryGetValue(value, out var list))
                    peers[value] = list = new List<Object>();
                list.Add(this);
            }
        }

        /// <summary>
        /// Only takes this peer out of the table and clears its handle; Mono.Android's Dispose also
        /// deletes the peer's JNI reference.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            lock (peers)
            {
                if (peers.TryGetValue(handle, out var list))
                    list.Remove(this);
            }
            handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        // The peer already bound to the handle if it has the wanted type, else a new wrapper chosen as TypeManager does.
        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (peers)
            {
                if (peers.TryGetValue(handle, out var list))
                {
                    foreach (var p in list)
                    {
                        if (type.IsInstanceOfType(p))
                            return p;
                    }
                }
            }
            var cls = Jvm.VM.ClassOf(Jvm.VM.Get(handle));
            var managed = TypeManager.GetManagedType(cls, type);
            return (IJavaObject)Activator.CreateInstance(managed, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }
    }
}

namespace Java.IO
{
    [Register("java/io/Serializable", "", "Java.IO.ISerializableInvoker")]
    public interface ISerializable : IJavaObject, IJavaPeerable
    {
    }
}
