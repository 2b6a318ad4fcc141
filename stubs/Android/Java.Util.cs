// A plain stand-in of the Android host for compiling here: the java.util classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Java.Util
{
    public class Currency : Java.Lang.Object
    {
        public Currency(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Date : Java.Lang.Object
    {
        public Date(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class LinkedHashMap : Java.Lang.Object
    {
        public LinkedHashMap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Locale : Java.Lang.Object
    {
        public Locale(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class UUID : Java.Lang.Object
    {
        public UUID(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
