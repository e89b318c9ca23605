// Stand-in for the Java side's base classes: java.lang.Object, java.lang.Class, android.os.Binder and the AIDL "$Stub" base.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jvm
{
    // Names the Java class that a stand-in class implements (Extends defaults to the C# base class's Java class).
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string Extends { get; set; }
        public string[] Implements { get; set; }
    }

    [JavaClass("java/lang/Object")]
    internal class JObject
    {
        JClass cls;

        public IntPtr Handle { get; set; }

        public JClass Class
        {
            get => cls ??= VM.FindClass(GetType().GetCustomAttributes(typeof(JavaClassAttribute), false).Cast<JavaClassAttribute>().First().Name);
            set => cls = value;
        }

        // Set when the object is the Java half of a managed subclass (a callable wrapper).
        public Java.Lang.Object Peer { get; set; }

        public JObject()
        {
        }

        public virtual int hashCode() => GetHashCode();

        public virtual string toString() => Class.Name.Replace('/', '.') + "@" + GetHashCode().ToString("x");
    }

    [JavaClass("java/lang/Class")]
    internal sealed class JClass : JObject
    {
        public string Name { get; set; }
        public JClass Super { get; set; }
        public List<string> Interfaces { get; } = new List<string>();
        public Type Impl { get; set; }
        public Type Managed { get; set; }

        public Type ImplType => Impl ?? Super?.ImplType;

        public bool Is(string name) => Name == name || Interfaces.Any(i => VM.FindClass(i).Is(name)) || (Super != null && Super.Is(name));

        public string getName() => Name.Replace('/', '.');
    }

    [JavaClass("android/os/Binder", Implements = new[] { "android/os/IBinder" })]
    internal class JBinder : JObject
    {
    }

    // What the aidl tool generates as X.Stub: a Binder that is its own interface in-process.
    [JavaClass("android/os/IInterface$Stub")]
    internal class JStub : JBinder
    {
        public JObject asBinder() => this;
    }
}
