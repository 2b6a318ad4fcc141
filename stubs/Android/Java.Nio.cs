// A plain stand-in of the Android host for compiling here: the java.nio classes of Mono.Android.
// Only the byte buffer the code names, as a plain peer.
using System;

namespace Java.Nio
{
    public abstract class Buffer : Java.Lang.Object { }

    public class ByteBuffer : Buffer
    {
        ByteBuffer() { }
        public static ByteBuffer Wrap(byte[] array) => new ByteBuffer();
    }
}
