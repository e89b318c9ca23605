// Stand-in for the Java VM behind JNI: a handle table of Java-side objects, classes, method ids, and calls by name and signature.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace Jvm
{
    internal static unsafe class VM
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass>();
        static readonly Dictionary<Type, JClass> managedClasses = new Dictionary<Type, JClass>();
        static readonly List<(string Name, string Sig)> methods = new List<(string, string)>();
        static readonly ConcurrentDictionary<(Type, string, string, bool), MethodBase> javaMembers = new ConcurrentDictionary<(Type, string, string, bool), MethodBase>();
        static readonly ConcurrentDictionary<(Type, string, string), Delegate> natives = new ConcurrentDictionary<(Type, string, string), Delegate>();
        static readonly Dictionary<string, Type> implementations = typeof(VM).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<JavaClassAttribute>(false) != null)
            .ToDictionary(t => t.GetCustomAttribute<JavaClassAttribute>(false).Name);
        static long next = 0x1000;

        // References: Java objects keep one handle for life; strings, arrays and lists get a local handle per use.
        public static IntPtr Ref(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate)
            {
                if (value is JObject j && j.Handle != IntPtr.Zero)
                    return j.Handle;
                var h = new IntPtr(next += 8);
                refs[h] = value;
                if (value is JObject o)
                    o.Handle = h;
                return h;
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                // An unknown handle throws a catchable exception here. On Android, CheckJNI aborts
                // the process on an invalid reference instead.
                return refs.TryGetValue(handle, out var o) ? o : throw new InvalidOperationException($"JNI ERROR: invalid reference 0x{handle.ToInt64():x}");
            }
        }

        public static void Release(IntPtr handle)
        {
            lock (gate)
            {
                // Deleting a reference to a Java object does nothing here, since each object keeps
                // one handle for life; real JNI frees exactly the reference deleted.
                if (refs.TryGetValue(handle, out var o) && !(o is JObject))
                    refs.Remove(handle);
            }
        }

        public static IntPtr MethodId(string name, string sig)
        {
            lock (gate)
            {
                // Ids are shared by name and signature across all classes and are made even for
                // methods that exist nowhere. JNI GetMethodID is per class and throws
                // NoSuchMethodError for a missing method, which here shows up only at call time.
                int i = methods.IndexOf((name, sig));
                if (i < 0)
                {
                    methods.Add((name, sig));
                    i = methods.Count - 1;
                }
                return new IntPtr(i + 1);
            }
        }

        public static (string Name, string Sig) Method(IntPtr id)
        {
            lock (gate)
            {
                return methods[(int)id - 1];
            }
        }

        // Classes: those the stand-in implements ([JavaClass]), AIDL "$Stub" classes, callable wrappers of managed types, and the rest as plain names.
        public static JClass FindClass(string name)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var c))
                    return c;
                // Any name yields a class here, so an unknown name is not reported. JNI FindClass
                // fails with NoClassDefFoundError.
                c = new JClass { Name = name };
                classes[name] = c;
                if (implementations.TryGetValue(name, out var impl))
                {
                    var attr = impl.GetCustomAttribute<JavaClassAttribute>(false);
                    c.Impl = impl;
                    c.Super = attr.Extends != null ? FindClass(attr.Extends) : impl.BaseType.GetCustomAttribute<JavaClassAttribute>(false) is JavaClassAttribute b ? FindClass(b.Name) : null;
                    c.Interfaces.AddRange(attr.Implements ?? new string[0]);
                }
                else if (name.EndsWith("$Stub"))
                {
                    c.Impl = typeof(JStub);
                    c.Super = FindClass("android/os/Binder");
                    c.Interfaces.Add(name.Substring(0, name.Length - 5));
                }
                else if (name != "java/lang/Object")
                {
                    c.Super = FindClass("java/lang/Object");
                }
                return c;
            }
        }

        public static JClass ClassForManaged(Type type)
        {
            var reg = type.GetCustomAttribute<RegisterAttribute>(false);
            if (reg != null && reg.DoNotGenerateAcw)
                return FindClass(reg.Name);
            lock (gate)
            {
                if (managedClasses.TryGetValue(type, out var c))
                    return c;
                c = new JClass { Name = reg?.Name ?? "crc64/" + type.FullName.Replace('.', '/').Replace('+', '_'), Managed = type, Super = ClassForManaged(type.BaseType) };
                c.Interfaces.AddRange(type.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>()?.Name).Where(n => n != null));
                c.Impl = c.Super.ImplType;
                managedClasses[type] = c;
                return c;
            }
        }

        public static JClass ClassOf(object value)
        {
            switch (value)
            {
                case null: throw new NullReferenceException("java.lang.NullPointerException");
                case JObject o: return o.Class;
                case string _: return FindClass("java/lang/String");
                case byte[] _: return FindClass("[B");
                case int[] _: return FindClass("[I");
                case string[] _: return FindClass("[Ljava/lang/String;");
                case List<object> _: return FindClass("java/util/ArrayList");
                default: return FindClass("[Ljava/lang/Object;");
            }
        }

        public static JObject New(JClass cls, string sig, object[] args)
        {
            var impl = cls.ImplType ?? throw new InvalidOperationException($"java.lang.InstantiationException: {cls.Name}");
            var ctor = (ConstructorInfo)FindJava(impl, ".ctor", sig, false);
            var obj = (JObject)ctor.Invoke(args);
            obj.Class = cls;
            return obj;
        }

        // A call on a Java object; with viaOverrides a managed subclass's override (its Register connector) answers, as JNI virtual calls do.
        public static object Call(object target, string name, string sig, object[] args, bool viaOverrides = true)
        {
            var self = target as JObject ?? throw new NullReferenceException($"java.lang.NullPointerException: {name}{sig} on {target?.GetType().Name ?? "null"}");
            if (viaOverrides && self.Peer != null)
            {
                var native = Native(self.Peer.GetType(), name, sig);
                if (native != null)
                    return CallNative(native, self, sig, args);
            }
            var m = (MethodInfo)FindJava(self.GetType(), name, sig, false) ?? throw new MissingMethodException($"java.lang.NoSuchMethodError: {self.Class.Name}.{name}{sig}");
            return Unwrap(() => m.Invoke(self, args));
        }

        // A call from the Java side to a listener (or any object), as the device's code makes it.
        public static object Send(JObject target, string name, string sig, params object[] args) => Call(target, name, sig, args, true);

        public static object CallStatic(JClass cls, string name, string sig, object[] args)
        {
            // Only a binder that already implements this interface in-process is returned. A
            // remote binder gives null here, where the aidl-generated Stub.asInterface would wrap
            // it in a Proxy.
            if (name == "asInterface" && cls.Name.EndsWith("$Stub"))
                return args[0] is JObject binder && binder.Class.Is(cls.Name.Substring(0, cls.Name.Length - 5)) ? binder : null;
            var m = (MethodInfo)FindJava(cls.ImplType, name, sig, true) ?? throw new MissingMethodException($"java.lang.NoSuchMethodError: {cls.Name}.{name}{sig}");
            return Unwrap(() => m.Invoke(null, args));
        }

        static object Unwrap(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static MethodBase FindJava(Type impl, string name, string sig, bool isStatic)
        {
            if (impl == null)
                return null;
            return javaMembers.GetOrAdd((impl, name, sig, isStatic), k =>
            {
                var kinds = Params(sig);
                var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
                IEnumerable<MethodBase> candidates = name == ".ctor" ? impl.GetConstructors() : impl.GetMethods(flags).Where(m => m.Name == name);
                // Overloads are matched on parameter kinds alone, and the return type is not
                // compared. In JNI the whole signature, return type included, must match.
                return candidates.FirstOrDefault(m =>
                {
                    var ps = m.GetParameters();
                    return ps.Length == kinds.Count && ps.Select((p, i) => Accepts(kinds[i], p.ParameterType)).All(x => x);
                });
            });
        }

        static bool Accepts(string kind, Type t)
        {
            switch (kind)
            {
                case "Z": return t == typeof(bool);
                case "B": return t == typeof(sbyte);
                case "C": return t == typeof(char);
                case "S": return t == typeof(short);
                case "I": return t == typeof(int);
                case "J": return t == typeof(long);
                case "F": return t == typeof(float);
                case "D": return t == typeof(double);
                case "Ljava/lang/String;": return t == typeof(string);
                case "Ljava/util/List;": return t == typeof(List<object>);
                case "[B": return t == typeof(byte[]);
                case "[I": return t == typeof(int[]);
                case "[Ljava/lang/String;": return t == typeof(string[]);
                default: return kind[0] == '[' ? t == typeof(object[]) : typeof(JObject).IsAssignableFrom(t) || t == typeof(object);
            }
        }

        // The connector of the Register member that a managed (non-binding) type overrides or implements, as the callable wrapper registers it.
        static Delegate Native(Type managed, string name, string sig)
        {
            return natives.GetOrAdd((managed, name, sig), k =>
            {
                for (var t = managed; t != null && !IsBindingType(t); t = t.BaseType)
                {
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var b = m.GetBaseDefinition();
                        if (b != m && Matches(b, name, sig))
                            return Connector(b);
                    }
                    foreach (var i in t.GetInterfaces())
                    {
                        var map = t.GetInterfaceMap(i);
                        for (int n = 0; n < map.TargetMethods.Length; n++)
                        {
                            if (map.TargetMethods[n].DeclaringType == t && Matches(map.InterfaceMethods[n], name, sig))
                                return Connector(map.InterfaceMethods[n]);
                        }
                    }
                }
                return null;
            });
        }

        static bool IsBindingType(Type t) => t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true;

        static bool Matches(MethodInfo m, string name, string sig)
        {
            var reg = m.GetCustomAttribute<RegisterAttribute>(false);
            return reg != null && reg.Name == name && reg.Signature == sig && !string.IsNullOrEmpty(reg.Connector);
        }

        static Delegate Connector(MethodInfo registered)
        {
            var parts = registered.GetCustomAttribute<RegisterAttribute>(false).Connector.Split(new[] { ':' }, 2);
            var type = parts.Length == 1 ? registered.DeclaringType : Type.GetType(parts[1], true);
            var getter = type.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException($"Connector {parts[0]} not found on {type.FullName}.");
            return (Delegate)getter.Invoke(null, null);
        }

        static object CallNative(Delegate native, JObject self, string sig, object[] args)
        {
            var kinds = Params(sig);
            var a = new object[args.Length + 2];
            // The JNIEnv argument is a null pointer here, not a live JNI environment.
            a[0] = IntPtr.Zero;
            a[1] = Ref(self);
            for (int i = 0; i < args.Length; i++)
                a[i + 2] = IsRef(kinds[i]) ? Ref(args[i]) : args[i];
            var r = Unwrap(() => native.DynamicInvoke(a));
            return IsRef(Return(sig)) ? Get((IntPtr)r) : r;
        }

        // Signatures: parameter and return kinds in JNI notation.
        public static List<string> Params(string sig)
        {
            var kinds = new List<string>();
            int i = 1;
            while (sig[i] != ')')
            {
                int start = i;
                while (sig[i] == '[')
                    i++;
                i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
                kinds.Add(sig.Substring(start, i - start));
            }
            return kinds;
        }

        static string Return(string sig) => sig.Substring(sig.IndexOf(')') + 1);

        static bool IsRef(string kind) => kind[0] == 'L' || kind[0] == '[';

        public static object[] FromArgs(string sig, JniArgumentValue* args)
        {
            var kinds = Params(sig);
            var values = new object[kinds.Count];
            for (int i = 0; i < kinds.Count; i++)
            {
                var v = args[i];
                switch (kinds[i][0])
                {
                    case 'Z': values[i] = v.z; break;
                    case 'B': values[i] = v.b; break;
                    case 'C': values[i] = v.c; break;
                    case 'S': values[i] = v.s; break;
                    case 'I': values[i] = v.i; break;
                    case 'J': values[i] = v.j; break;
                    case 'F': values[i] = v.f; break;
                    case 'D': values[i] = v.d; break;
                    default: values[i] = Get(v.l); break;
                }
            }
            return values;
        }
    }
}
