// Stand-in for Java.Interop: peer members and the instance/static invocations the binding makes, on the in-process JVM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Jvm;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public sealed class JniType
    {
        internal JniType(JClass cls)
        {
            Class = cls;
        }

        internal JClass Class { get; }

        public JniObjectReference PeerReference => new JniObjectReference(VM.Ref(Class));
    }

    public class JniPeerMembers
    {
        JniType peerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => peerType ??= new JniType(VM.FindClass(JniPeerTypeName));
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
    }

    // Member ids are "name.signature"; virtual calls reach the Java implementation, abstract ones may reach managed overrides.
    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        static object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* args, bool viaOverrides)
        {
            int dot = encodedMember.IndexOf('.');
            string name = encodedMember.Substring(0, dot), sig = encodedMember.Substring(dot + 1);
            return VM.Call(VM.Get(self.PeerReference.Handle), name, sig, VM.FromArgs(sig, args), viaOverrides);
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters, false);
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters, false);
        public sbyte InvokeVirtualSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (sbyte)Invoke(encodedMember, self, parameters, false);
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters, false);
        public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long)Invoke(encodedMember, self, parameters, false);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference(VM.Ref(Invoke(encodedMember, self, parameters, false)));
        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters, true);
        public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters, true);
        public sbyte InvokeAbstractSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (sbyte)Invoke(encodedMember, self, parameters, true);
        public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters, true);
        public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long)Invoke(encodedMember, self, parameters, true);
        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference(VM.Ref(Invoke(encodedMember, self, parameters, true)));

        // Makes the Java object: the declared Java class for a binding type, or a callable wrapper class for a managed subclass.
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(VM.Ref(VM.New(VM.ClassForManaged(declaringType), constructorSignature, VM.FromArgs(constructorSignature, parameters))));
        }

        /// <summary>
        /// parameters is ignored: the Java object was already built, constructor included, in
        /// StartCreateInstance, while Java.Interop runs the constructor here for a managed
        /// subclass; this step only links a managed-class object back to its peer.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            var obj = (JObject)VM.Get(self.PeerReference.Handle);
            if (obj.Class.Managed != null)
                obj.Peer = (Java.Lang.Object)self;
        }
    }

    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        object Invoke(string encodedMember, JniArgumentValue* args)
        {
            int dot = encodedMember.IndexOf('.');
            string name = encodedMember.Substring(0, dot), sig = encodedMember.Substring(dot + 1);
            return VM.CallStatic(members.JniPeerType.Class, name, sig, VM.FromArgs(sig, args));
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference(VM.Ref(Invoke(encodedMember, parameters)));
        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JniArgumentValue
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

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(char value) : this() { c = value; }
        public JniArgumentValue(short value) : this() { s = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    // Maps Java class names to managed types, from the binding's __TypeRegistrations and the peers' own types.
    public static class TypeManager
    {
        static readonly List<(string Package, Converter<string, Type> Lookup)> packages = new List<(string, Converter<string, Type>)>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        /// <summary>
        /// Without package registrations only these five Java classes resolve to a binding type,
        /// whereas Mono.Android registers a mapping for every class it binds.
        /// </summary>
        static readonly Dictionary<string, Type> builtIn = new Dictionary<string, Type>
        {
            ["java/lang/Object"] = typeof(Java.Lang.Object),
            ["android/os/Binder"] = typeof(Android.OS.Binder),
            ["android/os/Parcel"] = typeof(Android.OS.Parcel),
            ["android/os/Bundle"] = typeof(Android.OS.Bundle),
            ["android/graphics/Bitmap"] = typeof(Android.Graphics.Bitmap),
        };

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
            {
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages.Add((packages[i], lookups[i]));
            }
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                int colon = m.IndexOf(':');
                if (m.Substring(0, colon) == javaType)
                    return m.Substring(colon + 1).Replace('/', '+');
            }
            return null;
        }

        static Type Lookup(JClass cls)
        {
            if (cls.Managed != null)
                return cls.Managed;
            if (builtIn.TryGetValue(cls.Name, out var t))
                return t;
            lock (packages)
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (scanned.Add(asm))
                        asm.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?.Invoke(null, null);
                }
                int slash = cls.Name.LastIndexOf('/');
                string package = slash < 0 ? "" : cls.Name.Substring(0, slash);
                return packages.Where(p => p.Package == package).Select(p => p.Lookup(cls.Name)).FirstOrDefault(x => x != null);
            }
        }

        // The managed type that wraps a Java object of this class where a value of type target is wanted.
        internal static Type GetManagedType(JClass cls, Type target)
        {
            for (var c = cls; c != null; c = c.Super)
            {
                var t = Lookup(c);
                if (t == null || !target.IsAssignableFrom(t))
                    continue;
                if (t.IsAbstract || t.IsInterface)
                    t = t.Assembly.GetType(t.FullName + "Invoker");
                if (t != null)
                    return t;
            }
            if (target.IsInterface)
            {
                var reg = target.GetCustomAttribute<RegisterAttribute>();
                var invoker = reg?.Connector == null ? null : target.Assembly.GetType(reg.Connector);
                return invoker ?? throw new InvalidCastException($"No invoker for {target.FullName}.");
            }
            if (!target.IsAbstract)
                return target;
            return target.Assembly.GetType(target.FullName + "Invoker") ?? throw new InvalidCastException($"No invoker for {target.FullName}.");
        }
    }
}
