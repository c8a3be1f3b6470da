// Stand-in for the parts of Mono.Android and Java.Interop (not served here) that the binding and
// its example call: peers, references, JNI calls and registration, on the JVM stand-in in
// JavaVM.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JavaSide;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) => Handle = handle;

        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        readonly IntPtr l;

        public JniArgumentValue(IntPtr value) => l = value;

        public JniArgumentValue(IJavaPeerable? value) => l = value?.PeerReference.Handle ?? IntPtr.Zero;

        internal JObject? Object => JavaVM.Object(l);
    }

    public class JniType
    {
        internal JniType(JClass @class)
        {
            Class = @class;
            PeerReference = new JniObjectReference(JavaVM.NewRef(JavaVM.ClassObject(@class)));
        }

        internal JClass Class { get; }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(JavaVM.Class(jniPeerTypeName));
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }

        internal static unsafe JObject?[] Arguments(string id, JniArgumentValue* args) =>
            Enumerable.Range(0, JavaVM.ArgumentCount(id)).Select(i => args[i].Object).ToArray();

        internal static JniObjectReference Reference(object? result) =>
            new JniObjectReference(JavaVM.NewRef(result is string text ? new JString(text) : (JObject?)result));
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

        /// <summary>
        /// A call from the binding type itself dispatches as Java does; one from a managed
        /// subclass is its base call, and runs this class's Java method without coming back.
        /// </summary>
        unsafe object? Invoke(string id, IJavaPeerable self, JniArgumentValue* args)
        {
            var target = JavaVM.Object(self.PeerReference.Handle)!;
            var arguments = JniPeerMembers.Arguments(id, args);
            return self.GetType() == members.ManagedPeerType
                ? JavaVM.CallVirtual(target, id, arguments)
                : JavaVM.CallNonvirtual(members.JniPeerType.Class, target, id, arguments);
        }

        public unsafe JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) =>
            JniPeerMembers.Reference(Invoke(id, self, args));

        public unsafe void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Invoke(id, self, args);

        public unsafe int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => (int)Invoke(id, self, args)!;

        public unsafe bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => (bool)Invoke(id, self, args)!;

        /// <summary>
        /// Makes the Java object for a new managed peer: of the registered Java class, or, for a
        /// managed subclass, its Java callable wrapper.
        /// </summary>
        public unsafe JniObjectReference StartCreateInstance(string signature, Type type, JniArgumentValue* args)
        {
            if (signature != "()V")
                throw new NotSupportedException("Only the no-argument constructor is bound: " + signature);
            var registered = type;
            while (registered.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false) == null)
                registered = registered.BaseType!;
            var @class = JavaVM.Class(registered.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false)!.Name);
            var value = @class.Create?.Invoke() ?? throw new InvalidOperationException(@class.Name + " can't be made");
            if (registered != type)
                value.ManagedSubclass = type;
            return new JniObjectReference(JavaVM.NewRef(value));
        }

        public unsafe void FinishCreateInstance(string signature, IJavaPeerable self, JniArgumentValue* args)
        {
        }
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members) => this.members = members;

        public unsafe JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) =>
            JniPeerMembers.Reference(JavaVM.CallNonvirtual(members.JniPeerType.Class, null, id, JniPeerMembers.Arguments(id, args)));
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string? Signature { get; }
        public string? Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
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

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// This stub hands the delegate back unchanged. Mono.Android's CreateDelegate wraps it so
        /// that a managed exception thrown in the callback is caught at the JNI boundary; here such
        /// an exception propagates out of the call.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public struct JValue
    {
        internal readonly IntPtr l;

        public JValue(IJavaObject? value) => l = value?.Handle ?? IntPtr.Zero;
    }

    public static class JNIEnv
    {
        static readonly List<string> MethodIds = new List<string> { "" };

        public static IntPtr NewString(string? text) => text == null ? IntPtr.Zero : JavaVM.NewRef(new JString(text));

        public static string? GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = ((JString?)JavaVM.Object(handle))?.Value;
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            return text;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject? value) => value == null ? IntPtr.Zero : NewLocalRef(value.Handle);

        public static IntPtr NewLocalRef(IntPtr handle) => JavaVM.NewRef(JavaVM.Object(handle));

        public static IntPtr NewGlobalRef(IntPtr handle) => JavaVM.NewRef(JavaVM.Object(handle));

        public static void DeleteLocalRef(IntPtr handle) => JavaVM.DeleteRef(handle);

        public static void DeleteGlobalRef(IntPtr handle) => JavaVM.DeleteRef(handle);

        public static IntPtr GetObjectClass(IntPtr handle) => JavaVM.NewRef(JavaVM.ClassObject(JavaVM.Object(handle)!.Class));

        public static bool IsInstanceOf(IntPtr handle, IntPtr @class) =>
            JavaVM.Object(handle)!.Class.IsA(((JClassObject)JavaVM.Object(@class)!).Of.Name);

        public static string GetClassNameFromInstance(IntPtr handle) => JavaVM.Object(handle)!.Class.Name.Replace('/', '.');

        /// <summary>
        /// This stub ignores the class and never checks that the method exists, unlike JNI's
        /// GetMethodID, which fails with NoSuchMethodError for a missing method. Each call, even
        /// with the same name and signature, adds a new entry and returns its index. The first call
        /// gives 1, because index 0 holds the empty entry. A missing method shows up only when it
        /// is called, as MissingMethodException from JavaVM.CallNonvirtual.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr @class, string name, string signature)
        {
            lock (MethodIds)
            {
                MethodIds.Add(name + "." + signature);
                return new IntPtr(MethodIds.Count - 1);
            }
        }

        static unsafe object? Call(IntPtr handle, IntPtr method, JValue* args)
        {
            string id;
            lock (MethodIds)
                id = MethodIds[(int)method];
            var arguments = Enumerable.Range(0, JavaVM.ArgumentCount(id)).Select(i => JavaVM.Object(args[i].l)).ToArray();
            return JavaVM.CallVirtual(JavaVM.Object(handle)!, id, arguments);
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr method) => CallObjectMethod(handle, method, null);

        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr method, JValue* args) =>
            Java.Interop.JniPeerMembers.Reference(Call(handle, method, args)).Handle;

        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr method, JValue* args) => (bool)Call(handle, method, args)!;

        public static unsafe int CallIntMethod(IntPtr handle, IntPtr method) => (int)Call(handle, method, null)!;
    }

    /// <summary>
    /// A java.util.List read into a managed list, and a managed list made into a Java one.
    /// </summary>
    public static class JavaList<T> where T : class, IJavaObject
    {
        public static IList<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var list = (JList?)JavaVM.Object(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(handle);
            return list?.Items.Select(item => Java.Lang.Object.GetObject<T>(JavaVM.NewRef(item), JniHandleOwnership.TransferLocalRef)!).ToList();
        }

        public static IntPtr ToLocalJniHandle(IList<T>? items)
        {
            if (items == null)
                return IntPtr.Zero;
            var list = new JList();
            list.Items.AddRange(items.Select(item => JavaVM.Object(item.Handle)));
            return JavaVM.NewRef(list);
        }
    }
}

namespace Java.Lang
{
    using Android.Runtime;
    using Java.Interop;

    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        static Dictionary<string, Type>? bound;

        public Object(IntPtr handle, JniHandleOwnership transfer) => SetHandle(handle, transfer);

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Binds this peer to the Java object: it keeps a global reference of its own.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return;
            Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : JNIEnv.NewGlobalRef(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(value);
            JavaVM.Object(Handle)!.Peer = this;
        }

        public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>
        /// The handle's managed peer: the one it has, or a new one of the binding type registered
        /// for its Java class (an interface's invoker where that type doesn't fit).
        /// </summary>
        public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            var value = JavaVM.Object(handle);
            if (value == null)
                return null;
            var peer = value.Peer as T;
            if (peer == null)
            {
                var type = BoundType(value.Class);
                if (type == null || !typeof(T).IsAssignableFrom(type))
                    type = typeof(T).IsInterface
                        ? Type.GetType(typeof(T).GetCustomAttribute<RegisterAttribute>()!.Connector!.Replace('/', '+') + ", " + typeof(T).Assembly.FullName, true)!
                        : typeof(T);
                peer = (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { handle, JniHandleOwnership.DoNotTransfer }, null)!;
            }
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(handle);
            return peer;
        }

        static Type? BoundType(JClass? @class)
        {
            lock (_members)
            {
                bound ??= AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => a == typeof(Object).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == typeof(Object).Assembly.GetName().Name))
                    .SelectMany(a => a.GetTypes())
                    .Where(t => t.IsClass && !t.IsAbstract && t.GetCustomAttribute<RegisterAttribute>(false) != null && !t.Name.EndsWith("Invoker"))
                    .GroupBy(t => t.GetCustomAttribute<RegisterAttribute>(false)!.Name)
                    .ToDictionary(g => g.Key, g => g.First());
            }
            for (; @class != null; @class = @class.Super)
                if (bound.TryGetValue(@class.Name, out var type))
                    return type;
            return null;
        }

        /// <summary>
        /// The Java object's toString().
        /// </summary>
        public override string? ToString() =>
            Handle == IntPtr.Zero ? base.ToString() : JavaVM.CallVirtual(JavaVM.Object(Handle)!, "toString.()Ljava/lang/String;") as string;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// In this stub Dispose only deletes the global reference. The Java object's Peer still
        /// points at this disposed object, so a later GetObject for it returns this instance with a
        /// zero Handle. Mono.Android's Dispose also removes the peer's registration.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle == IntPtr.Zero)
                return;
            JNIEnv.DeleteGlobalRef(Handle);
            Handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Java.Lang.Annotation
{
    [Android.Runtime.Register("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public interface IAnnotation : Android.Runtime.IJavaObject
    {
        Class? AnnotationType();

        bool Equals(Object? obj);

        int GetHashCode();

        string? ToString();
    }
}
