// Stand-in for android.os.Bundle: the managed binding and its Java side (a key-value map).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Jvm;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed unsafe class Bundle : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("android/os/Bundle", typeof(Bundle));

        internal Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Bundle() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            var r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public override JniPeerMembers JniPeerMembers => _members;

        void Put(string method, string key, JniArgumentValue value)
        {
            IntPtr k = JNIEnv.NewString(key);
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(k);
            args[1] = value;
            _members.InstanceMethods.InvokeVirtualVoidMethod(method, this, args);
            JNIEnv.DeleteLocalRef(k);
        }

        JniObjectReference GetRef(string method, string key)
        {
            IntPtr k = JNIEnv.NewString(key);
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(k);
            var r = _members.InstanceMethods.InvokeVirtualObjectMethod(method, this, args);
            JNIEnv.DeleteLocalRef(k);
            return r;
        }

        public void PutString(string key, string value)
        {
            IntPtr v = JNIEnv.NewString(value);
            Put("putString.(Ljava/lang/String;Ljava/lang/String;)V", key, new JniArgumentValue(v));
            JNIEnv.DeleteLocalRef(v);
        }

        public void PutInt(string key, int value) => Put("putInt.(Ljava/lang/String;I)V", key, new JniArgumentValue(value));

        public void PutBoolean(string key, bool value) => Put("putBoolean.(Ljava/lang/String;Z)V", key, new JniArgumentValue(value));

        public void PutByteArray(string key, byte[] value)
        {
            IntPtr v = JNIEnv.NewArray(value);
            Put("putByteArray.(Ljava/lang/String;[B)V", key, new JniArgumentValue(v));
            JNIEnv.DeleteLocalRef(v);
        }

        public void PutSerializable(string key, Java.IO.ISerializable value) => Put("putSerializable.(Ljava/lang/String;Ljava/io/Serializable;)V", key, new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle));

        public string GetString(string key) => JNIEnv.GetString(GetRef("getString.(Ljava/lang/String;)Ljava/lang/String;", key).Handle, JniHandleOwnership.TransferLocalRef);

        public byte[] GetByteArray(string key) => (byte[])JNIEnv.GetArray(GetRef("getByteArray.(Ljava/lang/String;)[B", key).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));

        public int GetInt(string key)
        {
            IntPtr k = JNIEnv.NewString(key);
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(k);
            int r = _members.InstanceMethods.InvokeVirtualInt32Method("getInt.(Ljava/lang/String;)I", this, args);
            JNIEnv.DeleteLocalRef(k);
            return r;
        }

        public bool GetBoolean(string key)
        {
            IntPtr k = JNIEnv.NewString(key);
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(k);
            bool r = _members.InstanceMethods.InvokeVirtualBooleanMethod("getBoolean.(Ljava/lang/String;)Z", this, args);
            JNIEnv.DeleteLocalRef(k);
            return r;
        }
    }
}

namespace Jvm
{
    [JavaClass("android/os/Bundle")]
    internal sealed class JBundle : JObject
    {
        /// <summary>
        /// A null key makes Dictionary throw ArgumentNullException on both put and get, whereas
        /// Android's Bundle accepts null as a key.
        /// </summary>
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        object Value(string key) => map.TryGetValue(key, out var v) ? v : null;

        public void putString(string key, string value) => map[key] = value;
        public void putInt(string key, int value) => map[key] = value;
        public void putBoolean(string key, bool value) => map[key] = value;
        public void putByteArray(string key, byte[] value) => map[key] = value;
        public void putSerializable(string key, JObject value) => map[key] = value;
        public JObject getSerializable(string key) => Value(key) as JObject;
        public string getString(string key) => Value(key) as string;
        public int getInt(string key) => Value(key) is int i ? i : 0;
        public bool getBoolean(string key) => Value(key) is bool b && b;
        public byte[] getByteArray(string key) => Value(key) as byte[];
    }
}
