// Stand-in of the Java runtime classes the app uses (java.lang, java.io). Runtime.Exec never runs
// anything: it prints the command and each line the app writes to the process once the app flushes
// or closes the process's buffered input, and the process's output is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Stubs;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            peers[value] = this;
        }

        static readonly Dictionary<IntPtr, IJavaObject> peers = new Dictionary<IntPtr, IJavaObject>();

        /// <summary>The managed peer of a Java object, or a new wrapper of the type the interface's Register attribute names.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (peers.TryGetValue(handle, out var peer))
            {
                return (T)peer;
            }
            var type = typeof(T);
            foreach (var a in type.GetCustomAttributesData())
            {
                if (a.AttributeType == typeof(RegisterAttribute) && a.ConstructorArguments.Count == 3)
                {
                    type = type.Assembly.GetType((string)a.ConstructorArguments[2].Value);
                }
            }
            return (T)Activator.CreateInstance(type, handle, transfer);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(bool value) => new Boolean(value);
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public static Class Type { get; } = new Class("boolean");
        public override string ToString() => value ? "true" : "false";
    }

    public sealed class Integer : Object
    {
        /// <summary>
        /// int.Parse accepts surrounding whitespace and throws FormatException, while Java's
        /// parseInt rejects whitespace and throws NumberFormatException.
        /// </summary>
        public static int ParseInt(string s) => int.Parse(s);
    }

    public sealed class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        /// <summary>
        /// Uses the .NET regex dialect, which differs from java.util.regex in some constructs.
        /// </summary>
        public bool Matches(string regex) => Regex.IsMatch(value, "^(?:" + regex + ")$");
    }

    public sealed class Class : Object
    {
        internal Class(string name) { Name = name; }
        internal string Name { get; }
        /// <summary>
        /// Never fails: any name gives a Class, and GetDeclaredMethod gives a Method for any name,
        /// where Java throws ClassNotFoundException or NoSuchMethodException.
        /// </summary>
        public static Class ForName(string className) => new Class(className);
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => new Reflect.Method(Name + "." + name);
    }

    public sealed class JavaSystem : Object
    {
        /// <summary>
        /// Empty, where Java's System.gc requests a garbage collection.
        /// </summary>
        public static void Gc() { }
        public static void Exit(int status)
        {
            Host.Print("exit: " + status);
            Host.Exit(status);
        }
    }

    public abstract class Process : Object
    {
        public abstract Stream InputStream { get; }
        public abstract Stream OutputStream { get; }
    }

    public class Runtime : Object
    {
        static readonly Runtime runtime = new Runtime();
        public static Runtime GetRuntime() => runtime;
        public virtual Process Exec(string command) => new ShellProcess(command);
        public virtual Process Exec(string[] command) => new ShellProcess(string.Join(" ", command));

        sealed class ShellProcess : Process
        {
            public ShellProcess(string command)
            {
                lock (Host.Exec) { Host.Exec.Add(command); }
                Host.Print("exec: " + command);
                OutputStream = new LineStream(command);
            }

            public override Stream InputStream { get; } = new MemoryStream();
            public override Stream OutputStream { get; }
        }

        /// <summary>What the app writes to a process, buffered as Java's process input is: on flush or close each line is printed and kept, never run.</summary>
        sealed class LineStream : MemoryStream
        {
            readonly string command;
            public LineStream(string command) { this.command = command; }

            public override void Flush()
            {
                foreach (var line in Encoding.UTF8.GetString(ToArray()).Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    lock (Host.Exec) { Host.Exec.Add(command + " < " + line); }
                    Host.Print("exec: " + command + " < " + line);
                }
                SetLength(0);
            }

            protected override void Dispose(bool disposing)
            {
                Flush();
                base.Dispose(disposing);
            }
        }
    }
}

namespace Java.Lang.Reflect
{
    public class AccessibleObject : Java.Lang.Object
    {
        public virtual bool Accessible { get; set; }
    }

    public sealed class Method : AccessibleObject
    {
        readonly string name;
        internal Method(string name) { this.name = name; }

        /// <summary>
        /// Prints the call and returns null without calling anything, where Java invokes the method
        /// and returns its result.
        /// </summary>
        public Java.Lang.Object Invoke(Java.Lang.Object obj, params Java.Lang.Object[] args)
        {
            Host.Print("java: " + name + " " + string.Join(" ", (object[])args));
            return null;
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public virtual string Path { get; }
    }

    public abstract class Reader : Java.Lang.Object
    {
        internal abstract string ReadLineCore();
    }

    public class InputStreamReader : Reader
    {
        readonly StreamReader reader;
        public InputStreamReader(Stream stream) { reader = new StreamReader(stream); }
        internal override string ReadLineCore() => reader.ReadLine();
    }

    public class BufferedReader : Reader
    {
        readonly Reader reader;
        public BufferedReader(Reader reader) { this.reader = reader; }
        public virtual string ReadLine() => reader.ReadLineCore();
        internal override string ReadLineCore() => ReadLine();
    }

    public class DataInputStream : Java.Lang.Object
    {
        readonly StreamReader reader;
        public DataInputStream(Stream stream) { reader = new StreamReader(stream); }
        public string ReadLine() => reader.ReadLine();
    }

    public class DataOutputStream : Java.Lang.Object
    {
        readonly Stream stream;
        public DataOutputStream(Stream stream) { this.stream = stream; }

        public void WriteBytes(string s)
        {
            // Latin1 turns a character above U+00FF into '?', while Java's writeBytes keeps each
            // character's low byte.
            var bytes = Encoding.Latin1.GetBytes(s);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Flush() => stream.Flush();
        public void Close() => stream.Close();
    }
}
