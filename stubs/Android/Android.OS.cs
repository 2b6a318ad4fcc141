// A plain stand-in of the Android host for compiling here: the android.os classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        public Bundle(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Parcel : Java.Lang.Object
    {
        public Parcel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public interface IBinder : IJavaObject { }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }
}
