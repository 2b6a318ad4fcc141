// A plain stand-in of the Android host for compiling here: the Android.Runtime part of Mono.Android
// (JNI glue: Register, handle ownership, JNIEnv, JValue, the Java collection adapters).
// There is no Java VM here. Strings, arrays, collections and peers handed to "Java" are kept under a
// handle and handed back from it; calls that would run Java code do nothing and return defaults.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        /// <summary>
        /// The name is dropped here, unlike Mono.Android, whose attribute keeps it in its Name
        /// property.
        /// </summary>
        public RegisterAttribute(string name) { }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { }
        public bool IsApplication { get; set; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] readonly long j;
        [FieldOffset(0)] readonly IntPtr l;
        public JValue(bool value) : this() { j = value ? 1 : 0; }
        public JValue(long value) : this() { j = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public Exception Exception { get; }
    }

    /// <summary>Exceptions surfacing from "Java" would be raised here; with no Java VM none come.</summary>
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
    }

    /// <summary>Brings a library's resource ids up to the application's; here the ids are final as generated.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate is handed back as it is, unlike Mono.Android, which wraps it so that an
        /// exception thrown inside is passed to AndroidEnvironment rather than crossing into Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>The JNI environment. Values are kept under handles; method and field calls reach no Java.</summary>
    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static long next;

        internal static IntPtr NewHandle() => new IntPtr(System.Threading.Interlocked.Increment(ref next));

        internal static IntPtr NewRef(object value)
        {
            var handle = NewHandle();
            SetRef(handle, value);
            return handle;
        }

        internal static void SetRef(IntPtr handle, object value)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (refs)
                refs[handle] = value;
        }

        internal static void ClearRef(IntPtr handle)
        {
            lock (refs)
                refs.Remove(handle);
        }

        internal static object GetRef(IntPtr handle, JniHandleOwnership transfer)
        {
            lock (refs)
            {
                refs.TryGetValue(handle, out var value);
                if (transfer != JniHandleOwnership.DoNotTransfer && !(value is IJavaObject))
                    refs.Remove(handle);
                return value;
            }
        }

        public static IntPtr FindClass(string className, Type type) => FindClass(className);

        public static IntPtr FindClass(string className)
        {
            lock (classes)
            {
                if (!classes.TryGetValue(className, out var handle))
                    classes[className] = handle = NewHandle();
                return handle;
            }
        }

        /// <summary>
        /// Gives a fresh handle with nothing stored under it, so reading it back yields null, where
        /// Mono.Android starts creating the Java object here.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args) => NewHandle();
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] args) { }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewRef(text);
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => GetRef(value, transfer) as string;

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : NewRef(array.Clone());
        public static IntPtr NewArray(Array array, Type elementType = null) => array == null ? IntPtr.Zero : NewRef(array.Clone());
        public static Array GetArray(IntPtr array, JniHandleOwnership transfer, Type elementType) => (GetRef(array, transfer) as Array)?.Clone() as Array;
        public static T[] GetArray<T>(IntPtr array, JniHandleOwnership transfer = JniHandleOwnership.DoNotTransfer) => (GetRef(array, transfer) as T[])?.Clone() as T[];
        public static void CopyArray<T>(IntPtr src, T[] dest) { if (GetRef(src, JniHandleOwnership.DoNotTransfer) is T[] a) Array.Copy(a, dest, Math.Min(a.Length, dest.Length)); }
        public static void CopyArray<T>(T[] src, IntPtr dest) { if (GetRef(dest, JniHandleOwnership.DoNotTransfer) is T[] a) Array.Copy(src, a, Math.Min(a.Length, src.Length)); }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        /// <summary>
        /// Hands back the same handle rather than a new global reference, so deleting either the
        /// local or the global one drops a stored string, array or collection for both.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteLocalRef(IntPtr jobject) => GetRef(jobject, JniHandleOwnership.TransferLocalRef);
        public static void DeleteGlobalRef(IntPtr jobject) => GetRef(jobject, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Only peers get a class here; a string, array or collection stored by NewRef gives zero,
        /// where JNI would give its Java class.
        /// </summary>
        public static IntPtr GetObjectClass(IntPtr jobject) => GetRef(jobject, JniHandleOwnership.DoNotTransfer) is Java.Interop.IJavaPeerable peer ? peer.JniPeerMembers.JniPeerType.PeerReference.Handle : IntPtr.Zero;
        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var jclass = GetObjectClass(jobject);
            lock (classes)
                foreach (var c in classes)
                    if (c.Value == jclass)
                        return c.Key;
            return null;
        }
        // JNI counts a null reference as an instance of every class; with no Java here nothing else can be checked.
        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) => true;

        /// <summary>
        /// Every lookup gives zero here, where JNI gives an ID or throws when the member is not
        /// found.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr jclass, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) { }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* args) { }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) => false;
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => false;
        public static sbyte CallSByteMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) => 0;
        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) => 0;
        public static unsafe sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => 0;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) => 0;
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => 0;
        public static unsafe long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => 0;
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) => 0;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] args) => IntPtr.Zero;
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => IntPtr.Zero;
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] args) => IntPtr.Zero;
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, Java.Interop.JniArgumentValue* args) => IntPtr.Zero;
    }

    /// <summary>A managed list handed to Java under a handle, and back.</summary>
    public class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewRef(items);
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetRef(handle, transfer) as IList<T>;
    }

    public class JavaSet<T>
    {
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewRef(items);
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetRef(handle, transfer) as ICollection<T>;
    }

    public class JavaDictionary
    {
        public static IntPtr ToLocalJniHandle(System.Collections.IDictionary items) => items == null ? IntPtr.Zero : JNIEnv.NewRef(items);
    }

    public class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => items == null ? IntPtr.Zero : JNIEnv.NewRef(items);
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetRef(handle, transfer) as IDictionary<K, V>;
    }

    public static class InputStreamInvoker
    {
        public static System.IO.Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetRef(handle, transfer) as System.IO.Stream;
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(System.IO.Stream stream) => stream == null ? IntPtr.Zero : JNIEnv.NewRef(stream);
    }
}
