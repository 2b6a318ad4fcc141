// A plain stand-in of the Android host for compiling here: the java.lang classes of Mono.Android
// (the managed peers Java.Lang.Object and Java.Lang.Throwable, and the boxed values and enums).
// A peer keeps the handle it is given, and GetObject hands back the peer kept under a handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface IObject : IJavaObject, IJavaPeerable { }

    /// <summary>The managed peer of a Java object.</summary>
    public class Object : IObject
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object() { SetHandle(JNIEnv.NewHandle(), JniHandleOwnership.TransferLocalRef); }
        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        /// <summary>
        /// The ownership argument is ignored and the handle is kept as given, where Mono.Android
        /// turns it into a global reference and frees the local one as the transfer asks.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JNIEnv.SetRef(value, this);
        }

        /// <summary>A Java array of the given peers, as one object.</summary>
        public static implicit operator Object(Object[] value) => value == null ? null : new ArrayPeer(value);

        sealed class ArrayPeer : Object
        {
            /// <summary>
            /// The items are dropped, so the array peer holds none, unlike Mono.Android, which
            /// copies them into a new Java array.
            /// </summary>
            public ArrayPeer(Object[] items) { }
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => JNIEnv.GetRef(handle, transfer) as T;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.ClearRef(Handle);
            Handle = IntPtr.Zero;
        }
    }

    /// <summary>The managed peer of a Java throwable, thrown as a .NET exception.</summary>
    public class Throwable : System.Exception, IObject
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JNIEnv.SetRef(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.ClearRef(Handle);
            Handle = IntPtr.Zero;
        }
    }

    public class Exception : Throwable
    {
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class IndexOutOfBoundsException : Exception
    {
        public IndexOutOfBoundsException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public interface ICharSequence : IJavaObject { }

    public sealed class String : Object, ICharSequence
    {
        readonly string _value;
        public String(string value) { _value = value; }
        public override string ToString() => _value;
    }

    /// <summary>A Java class, standing for the managed peer type it is made from.</summary>
    public sealed class Class : Object
    {
        Class(string name, Type type) { Type = type; }
        internal Type Type { get; }

        public static Class FromType(Type type) => new Class(type.FullName, type);
        /// <summary>
        /// No class is looked up, so an unknown name gives no error here and such a class has no
        /// fields or methods, where Java throws ClassNotFoundException.
        /// </summary>
        public static Class ForName(string className) => new Class(className, null);

        public Reflect.Field GetDeclaredField(string name)
        {
            var field = Type?.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
            // Throws a plain Exception here, where Java throws NoSuchFieldException.
            if (field == null)
                throw new Exception(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            return new Reflect.Field(field);
        }

        public Reflect.Method[] GetDeclaredMethods()
            => Type == null ? new Reflect.Method[0] : System.Array.ConvertAll(Type.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly), m => new Reflect.Method(m));
    }

    public sealed class Integer : Object { }
    public sealed class Long : Object { }
    public sealed class Boolean : Object { }
}
