// A plain stand-in of the Android host for compiling here: the java.lang.reflect classes of Mono.Android.
// A field or method stands for the managed member of the peer type and reaches it through .NET reflection.
using System;
using System.Reflection;

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object
    {
        readonly FieldInfo _field;
        internal Field(FieldInfo field) { _field = field; }
        public bool Accessible { get; set; }
        public void Set(Java.Lang.Object obj, Java.Lang.Object value) => _field.SetValue(obj, value);
    }

    public sealed class Method : Java.Lang.Object
    {
        readonly MethodInfo _method;
        internal Method(MethodInfo method) { _method = method; }
        public string Name => _method.Name;
        public Java.Lang.Object Invoke(Java.Lang.Object obj, params Java.Lang.Object[] args) => _method.Invoke(obj, args) as Java.Lang.Object;
    }
}
