// A plain stand-in of the Android host for compiling here: the java.nio classes of Mono.Android.
// A byte buffer wraps the array it is given.
using System;

namespace Java.Nio
{
    public abstract class Buffer : Java.Lang.Object { }

    public class ByteBuffer : Buffer
    {
        ByteBuffer(byte[] array) { Array = array; }
        public byte[] Array { get; }
        public static ByteBuffer Wrap(byte[] array) => new ByteBuffer(array);
    }
}
