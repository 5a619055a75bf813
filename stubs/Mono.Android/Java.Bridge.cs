// Stand-in of the Java bridge (Android.Runtime, Java.Interop) and of the JVM behind it: the
// device's Java side. Bound objects, strings and arrays live in a handle table; creating an
// object, touching a field or calling a method prints "java: <class path>.<member><signature>
// <arguments>", and a Java method returns the default of its result type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Stubs;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable { }

    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        /// <summary>
        /// The signature and connector are dropped, so this attribute has no Signature or Connector
        /// property as Xamarin.Android's has; GetObject reads the connector from the attribute data
        /// instead.
        /// </summary>
        public RegisterAttribute(string name, string signature, string connector) { Name = name; }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Hands an escaping error to the handlers; true when one marked it handled.</summary>
        internal static bool Raise(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, where Xamarin.Android wraps it so that an exception
        /// thrown back into Java goes to the unhandled-exception handling.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object>();
        static long next;

        internal static IntPtr New(object value)
        {
            lock (table)
            {
                var handle = new IntPtr(++next);
                table[handle] = value;
                return handle;
            }
        }

        internal static object Get(IntPtr handle)
        {
            lock (table) { return table.TryGetValue(handle, out var value) ? value : null; }
        }

        /// <summary>Makes a Java object of the class; the device's Java library hands such objects out.</summary>
        public static IntPtr NewObject(string classPath) => New(new JavaInstance(classPath));

        internal static string Describe(object value) => value switch
        {
            null => "null",
            string s => "\"" + s + "\"",
            Array a => "[" + string.Join(",", a.Cast<object>()) + "]",
            JavaInstance o => o.ClassPath,
            _ => value.ToString(),
        };

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : New(text);
        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => Get(handle) as string;
        public static IntPtr NewArray(byte[] array) => array == null ? IntPtr.Zero : New(array.Clone());
        public static IntPtr NewArray(int[] array) => array == null ? IntPtr.Zero : New(array.Clone());
        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType) => (Get(handle) as Array)?.Clone() as Array;
        public static void CopyArray(byte[] src, IntPtr dest) => Array.Copy(src, (Array)Get(dest), src.Length);
        public static void CopyArray(int[] src, IntPtr dest) => Array.Copy(src, (Array)Get(dest), src.Length);
        public static void CopyArray(IntPtr src, byte[] dest) => Array.Copy((Array)Get(src), dest, dest.Length);
        public static void CopyArray(IntPtr src, int[] dest) => Array.Copy((Array)Get(src), dest, dest.Length);
        /// <summary>
        /// Does nothing, so every handle stays in the table for the life of the process; JNI frees
        /// the local reference here.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle) { }
        /// <summary>
        /// Returns the same handle, where JNI creates a new global reference that must be deleted
        /// on its own.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static void DeleteGlobalRef(IntPtr handle) { }

        /// <summary>
        /// True only for an exact class match, while JNI IsInstanceOf is also true for subclasses
        /// and implemented interfaces.
        /// </summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => Get(handle) is JavaInstance o && Get(klass) is JavaClass c && o.ClassPath == c.Path;
        public static string GetClassNameFromInstance(IntPtr handle) => (Get(handle) as JavaInstance)?.ClassPath.Replace('/', '.');
        /// <summary>
        /// Never fails: it stores name and signature under a new handle without checking that the
        /// method exists, where JNI throws NoSuchMethodError.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => New(name + signature);

        public static void CallVoidMethod(IntPtr handle, IntPtr method) =>
            Host.Print("java: " + ((JavaInstance)Get(handle)).ClassPath + "." + Get(method));
    }

    internal sealed class JavaClass
    {
        public string Path;
    }

    /// <summary>A Java object on the device: its class and its field values.</summary>
    internal sealed class JavaInstance
    {
        public JavaInstance(string classPath) { ClassPath = classPath; }
        public readonly string ClassPath;
        public readonly Dictionary<string, int> Fields = new Dictionary<string, int>();
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
    }

    public interface IJavaPeerable { }

    public static class JavaObjectExtensions
    {
        /// <summary>
        /// A plain CLR cast that throws InvalidCastException when the object is not already
        /// TResult, whereas Xamarin.Android checks the Java type and makes a new TResult wrapper.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => (TResult)(object)instance;
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        readonly long value;
        readonly byte kind;
        public JniArgumentValue(bool value) { this.value = value ? 1 : 0; kind = 0; }
        public JniArgumentValue(int value) { this.value = value; kind = 1; }
        public JniArgumentValue(long value) { this.value = value; kind = 1; }
        public JniArgumentValue(IntPtr value) { this.value = (long)value; kind = 2; }
        internal object Value => kind == 0 ? value != 0 : kind == 1 ? value : JNIEnv.Get(new IntPtr(value));
    }

    public sealed class JniType
    {
        internal JniType(string name) { PeerReference = new JniObjectReference(JNIEnv.New(new JavaClass { Path = name })); }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields();
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }

        static JavaInstance Peer(IJavaPeerable self) => (JavaInstance)JNIEnv.Get(((Java.Lang.Object)self).Handle);

        public sealed class JniInstanceFields
        {
            public int GetInt32Value(string encodedMember, IJavaPeerable self)
            {
                var peer = Peer(self);
                peer.Fields.TryGetValue(encodedMember, out var value);
                Host.Print("java: " + peer.ClassPath + "." + encodedMember + " -> " + value);
                return value;
            }

            public void SetValue(string encodedMember, IJavaPeerable self, int value)
            {
                var peer = Peer(self);
                peer.Fields[encodedMember] = value;
                Host.Print("java: " + peer.ClassPath + "." + encodedMember + " = " + value);
            }
        }

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

            /// <summary>Creates the Java object of the class that the managed type (or its nearest bound base) registers.</summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue[] parameters)
            {
                var type = declaringType;
                while (type.GetCustomAttribute<RegisterAttribute>(false) == null)
                {
                    type = type.BaseType;
                }
                var classPath = type.GetCustomAttribute<RegisterAttribute>(false).Name;
                Host.Print("java: " + classPath + ".<init>" + constructorSignature);
                return new JniObjectReference(JNIEnv.New(new JavaInstance(classPath)));
            }

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue[] parameters) { }

            unsafe void Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                var signature = encodedMember.Substring(encodedMember.IndexOf('('));
                var count = 0;
                for (var i = 1; signature[i] != ')'; i++, count++)
                {
                    while (signature[i] == '[') i++;
                    if (signature[i] == 'L') i = signature.IndexOf(';', i);
                }
                var args = new List<string>();
                for (var i = 0; i < count; i++)
                {
                    args.Add(JNIEnv.Describe(parameters[i].Value));
                }
                Host.Print("java: " + Peer(self).ClassPath + "." + encodedMember.Replace(".(", "(") + (count > 0 ? " " + string.Join(" ", args) : ""));
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
                return false;
            }

            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
                return 0;
            }

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
                return new JniObjectReference(IntPtr.Zero);
            }
        }
    }
}

namespace Java.Util
{
    public interface IEventListener : Android.Runtime.IJavaObject { }
}
