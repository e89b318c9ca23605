// Stand-in for Android.Runtime (Xamarin.Android): Register attributes, JNIEnv, JValue and JavaList over the in-process JVM.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;
using Jvm;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, whereas Xamarin.Android wraps it so that a managed
        /// exception thrown inside it is caught and passed on to Java instead of escaping.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JValue
    {
        [System.Runtime.InteropServices.FieldOffset(0)] internal bool z;
        [System.Runtime.InteropServices.FieldOffset(0)] internal sbyte b;
        [System.Runtime.InteropServices.FieldOffset(0)] internal char c;
        [System.Runtime.InteropServices.FieldOffset(0)] internal short s;
        [System.Runtime.InteropServices.FieldOffset(0)] internal int i;
        [System.Runtime.InteropServices.FieldOffset(0)] internal long j;
        [System.Runtime.InteropServices.FieldOffset(0)] internal float f;
        [System.Runtime.InteropServices.FieldOffset(0)] internal double d;
        [System.Runtime.InteropServices.FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
    }

    // JNI functions: references live in the JVM's handle table; calls go by method id (name and signature).
    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string text) => VM.Ref(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = (string)VM.Get(value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                VM.Release(value);
            return s;
        }

        /// <summary>
        /// kls is ignored and nothing is looked up: the id stands for any method with this name and
        /// signature, and a missing method fails only when it is called, not with NoSuchMethodError
        /// here.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => VM.MethodId(name, signature);

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* args)
        {
            var (name, sig) = VM.Method(jmethod);
            return VM.Call(VM.Get(jobject), name, sig, VM.FromArgs(sig, (JniArgumentValue*)args), true);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Call(jobject, jmethod, null);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms);
        public static sbyte CallSByteMethod(IntPtr jobject, IntPtr jmethod) => (sbyte)Call(jobject, jmethod, null);
        public static sbyte CallSByteMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (sbyte)Call(jobject, jmethod, parms);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Call(jobject, jmethod, null);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, parms);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => (long)Call(jobject, jmethod, null);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (long)Call(jobject, jmethod, parms);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => VM.Ref(Call(jobject, jmethod, null));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => VM.Ref(Call(jobject, jmethod, parms));

        /// <summary>
        /// This returns the object's own handle, not a new local reference as Xamarin.Android does,
        /// so calling DeleteLocalRef on the result releases the handle that the object itself still
        /// uses.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static void DeleteLocalRef(IntPtr jobject) => VM.Release(jobject);
        /// <summary>
        /// The global reference is the same handle as the local one, and deleting it does nothing;
        /// in real JNI they are separate references, and the global one stays valid after
        /// DeleteLocalRef on the local.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        public static IntPtr GetObjectClass(IntPtr jobject) => VM.Ref(VM.ClassOf(VM.Get(jobject)));
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => VM.ClassOf(VM.Get(obj)).Is(((JClass)VM.Get(clazz)).Name);
        public static string GetClassNameFromInstance(IntPtr jobject) => VM.ClassOf(VM.Get(jobject)).Name.Replace('/', '.');

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var java = (Array)VM.Get(array_ptr);
            var copy = Array.CreateInstance(element_type, java.Length);
            for (int i = 0; i < java.Length; i++)
                copy.SetValue(ToManaged(java.GetValue(i), element_type), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                VM.Release(array_ptr);
            return copy;
        }

        public static IntPtr NewArray(byte[] array) => array == null ? IntPtr.Zero : VM.Ref(array.Clone());
        public static IntPtr NewArray(string[] array) => array == null ? IntPtr.Zero : VM.Ref(array.Clone());
        public static IntPtr NewArray(int[] array) => array == null ? IntPtr.Zero : VM.Ref(array.Clone());
        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : VM.Ref(array.Select(ToJava).ToArray());

        public static void CopyArray(IntPtr src, byte[] dest) => Array.Copy((Array)VM.Get(src), dest, dest.Length);
        public static void CopyArray(byte[] src, IntPtr dest) => Array.Copy(src, (Array)VM.Get(dest), src.Length);
        public static void CopyArray(IntPtr src, string[] dest) => Array.Copy((Array)VM.Get(src), dest, dest.Length);
        public static void CopyArray(string[] src, IntPtr dest) => Array.Copy(src, (Array)VM.Get(dest), src.Length);
        public static void CopyArray(IntPtr src, int[] dest) => Array.Copy((Array)VM.Get(src), dest, dest.Length);
        public static void CopyArray(int[] src, IntPtr dest) => Array.Copy(src, (Array)VM.Get(dest), src.Length);

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var java = (object[])VM.Get(src);
            for (int i = 0; i < dest.Length; i++)
                dest[i] = (T)ToManaged(java[i], typeof(T));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            var java = (object[])VM.Get(dest);
            for (int i = 0; i < src.Length; i++)
                java[i] = ToJava(src[i]);
        }

        internal static object ToJava<T>(T value) => value is IJavaObject o ? VM.Get(o.Handle) : value;

        internal static object ToManaged(object java, Type type)
        {
            if (java == null || type.IsInstanceOfType(java))
                return java;
            return Java.Lang.Object.GetObject(VM.Ref(java), JniHandleOwnership.DoNotTransfer, type);
        }
    }

    // java.util.List values: the Java side holds an ArrayList; the managed side sees a copy.
    public static class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : VM.Ref(items.Select(JNIEnv.ToJava).ToList());

        /// <summary>
        /// Unlike Xamarin's JavaList, which wraps the Java list, the result is a detached copy, so
        /// adding to or changing it never reaches the ArrayList behind handle.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var list = ((List<object>)VM.Get(handle)).Select(x => (T)JNIEnv.ToManaged(x, typeof(T))).ToList();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                VM.Release(handle);
            return list;
        }
    }
}
