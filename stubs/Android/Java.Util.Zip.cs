// A plain stand-in of the Android host for compiling here: the java.util.zip classes of Mono.Android.
using System;

namespace Java.Util.Zip
{
    public class ZipEntry : Java.Lang.Object { }
    public class ZipOutputStream : Java.Lang.Object { }
}
