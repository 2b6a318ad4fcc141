// A plain stand-in of the Android host for compiling here: the java.security.cert classes of Mono.Android.
using System;

namespace Java.Security.Cert
{
    public abstract class Certificate : Java.Lang.Object { }
}
