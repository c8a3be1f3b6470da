// Stand-in for the JVM behind Mono.Android: Java objects live in a handle table, each reference
// to one a handle of its own. Java classes are named by their JNI names; a method is run by its
// "name.signature" id. A Java-side call on an object made from a managed subclass reaches the
// managed override through its [Register] connector, as a Java callable wrapper does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace JavaSide
{
    /// <summary>
    /// A Java method: the receiver (null for a static method) and the arguments, each a Java
    /// object or null; it answers a Java object, a string, an int, a bool or null.
    /// </summary>
    public delegate object? JavaMethod(JObject? self, JObject?[] args);

    public class JClass
    {
        public JClass(string name, JClass? super, Func<JObject>? create = null, params string[] interfaces)
        {
            Name = name;
            Super = super;
            Create = create;
            Interfaces = interfaces;
        }

        public string Name { get; }
        public JClass? Super { get; }
        public Func<JObject>? Create { get; }
        public string[] Interfaces { get; }
        public Dictionary<string, JavaMethod> Methods { get; } = new Dictionary<string, JavaMethod>();

        public JavaMethod? Find(string id)
        {
            for (var c = this; c != null; c = c.Super)
                if (c.Methods.TryGetValue(id, out var method))
                    return method;
            return null;
        }

        public bool IsA(string name)
        {
            for (var c = this; c != null; c = c.Super)
                if (c.Name == name || c.Interfaces.Contains(name))
                    return true;
            return false;
        }
    }

    public class JObject
    {
        public JObject(JClass @class) => Class = @class;

        public JClass Class { get; }

        /// <summary>
        /// The managed object bound to this one, if any.
        /// </summary>
        public Java.Lang.Object? Peer { get; set; }

        /// <summary>
        /// Set when a managed subclass made this object: its Java callable wrapper's type.
        /// </summary>
        public Type? ManagedSubclass { get; set; }

        public override string ToString() => Class.Name.Replace('/', '.') + "@" + GetHashCode().ToString("x");
    }

    public static class JavaVM
    {
        static readonly object Gate = new object();
        static readonly Dictionary<IntPtr, JObject> References = new Dictionary<IntPtr, JObject>();
        static readonly Dictionary<string, JClass> Classes = new Dictionary<string, JClass>();
        static readonly Dictionary<JClass, JObject> ClassObjects = new Dictionary<JClass, JObject>();
        static long next = 0x1000;

        static JavaVM() => JavaClasses.Register();

        public static void Define(JClass @class) => Classes[@class.Name] = @class;

        /// <summary>
        /// The class of that JNI name; one the Java side does not define (an interface) is made.
        /// </summary>
        public static JClass Class(string name)
        {
            lock (Gate)
            {
                if (!Classes.TryGetValue(name, out var @class))
                    Classes[name] = @class = new JClass(name, Class("java/lang/Object"));
                return @class;
            }
        }

        public static JObject ClassObject(JClass @class)
        {
            lock (Gate)
            {
                if (!ClassObjects.TryGetValue(@class, out var value))
                    ClassObjects[@class] = value = new JClassObject(@class);
                return value;
            }
        }

        public static IntPtr NewRef(JObject? value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (Gate)
            {
                var handle = new IntPtr(next++);
                References[handle] = value;
                return handle;
            }
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (Gate)
                References.Remove(handle);
        }

        public static JObject? Object(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (Gate)
                return References.TryGetValue(handle, out var value) ? value : throw new InvalidOperationException("Invalid JNI reference " + handle);
        }

        /// <summary>
        /// A Java-side virtual call: a managed subclass's override is run through its connector,
        /// else the Java class's own method.
        /// </summary>
        public static object? CallVirtual(JObject self, string id, params JObject?[] args)
        {
            if (self.ManagedSubclass != null && self.Peer != null && Override(self.ManagedSubclass, id) is (Type declaring, string connector))
                return CallConnector(declaring, connector, self, id, args);
            return CallNonvirtual(self.Class, self, id, args);
        }

        public static object? CallNonvirtual(JClass @class, JObject? self, string id, params JObject?[] args)
        {
            var method = @class.Find(id) ?? throw new MissingMethodException(@class.Name, id);
            return method(self, args);
        }

        /// <summary>
        /// The binding type and connector of the registered member that the managed subclass
        /// overrides for that id, if it does.
        /// </summary>
        static (Type, string)? Override(Type subclass, string id)
        {
            for (var type = subclass.BaseType; type != null; type = type.BaseType)
            {
                if (type.GetCustomAttribute<RegisterAttribute>(false) == null)
                    continue;
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var register = method.GetCustomAttribute<RegisterAttribute>() ?? PropertyRegister(type, method);
                    if (register?.Connector == null || register.Connector.Length == 0 || register.Name + "." + register.Signature != id)
                        continue;
                    var baseDefinition = method.GetBaseDefinition();
                    var runs = subclass.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .First(m => m.GetBaseDefinition() == baseDefinition);
                    return runs.DeclaringType!.GetCustomAttribute<RegisterAttribute>(false) == null ? (type, register.Connector) : null;
                }
            }
            return null;
        }

        static RegisterAttribute? PropertyRegister(Type type, MethodInfo accessor) =>
            type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(p => p.GetMethod == accessor || p.SetMethod == accessor)
                .Select(p => accessor.Name.StartsWith("get_") ? p.GetMethod!.GetCustomAttribute<RegisterAttribute>() : p.SetMethod!.GetCustomAttribute<RegisterAttribute>())
                .FirstOrDefault();

        static object? CallConnector(Type declaring, string connector, JObject self, string id, JObject?[] args)
        {
            var handler = declaring.GetMethod(connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
            var callback = (Delegate)handler.Invoke(null, null)!;
            var handles = new List<IntPtr> { IntPtr.Zero, NewRef(self) };
            handles.AddRange(args.Select(NewRef));
            try
            {
                var result = callback.DynamicInvoke(handles.Cast<object>().ToArray());
                if (result is IntPtr reference && id.EndsWith(";"))
                {
                    var value = Object(reference);
                    DeleteRef(reference);
                    return value;
                }
                return result;
            }
            finally
            {
                handles.ForEach(DeleteRef);
            }
        }

        /// <summary>
        /// The number of arguments a JNI signature takes.
        /// </summary>
        public static int ArgumentCount(string signature)
        {
            int count = 0, i = signature.IndexOf('(') + 1;
            while (signature[i] != ')')
            {
                while (signature[i] == '[')
                    i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                count++;
            }
            return count;
        }
    }

    public class JClassObject : JObject
    {
        public JClassObject(JClass of) : base(JavaVM.Class("java/lang/Class")) => Of = of;

        public JClass Of { get; }
    }
}
