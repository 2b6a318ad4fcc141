// A plain stand-in of the Android host for compiling here: the java.io classes of Mono.Android,
// handed on to System.IO.
using System;
using Android.Runtime;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        protected IOException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class File : Java.Lang.Object { }

    /// <summary>Reads a file; Read gives -1 at the end, as Java does.</summary>
    public class FileInputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream _stream;
        public FileInputStream(string name) { _stream = System.IO.File.OpenRead(name); }

        public int Read(byte[] b)
        {
            var n = _stream.Read(b, 0, b.Length);
            return n == 0 ? -1 : n;
        }

        public void Close() => _stream.Dispose();

        protected override void Dispose(bool disposing)
        {
            _stream.Dispose();
            base.Dispose(disposing);
        }
    }
}
