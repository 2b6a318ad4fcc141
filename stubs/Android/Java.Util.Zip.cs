// A plain stand-in of the Android host for compiling here: the java.util.zip classes of Mono.Android,
// handed on to System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip
{
    public class ZipEntry : Java.Lang.Object
    {
        public ZipEntry(string name) { Name = name; }
        public string Name { get; }
    }

    public class ZipOutputStream : Java.Lang.Object
    {
        readonly ZipArchive _archive;
        Stream _entry;

        public ZipOutputStream(Stream output) { _archive = new ZipArchive(output, ZipArchiveMode.Create, true); }

        /// <summary>
        /// A repeated entry name is accepted here, where Java throws ZipException for a duplicate
        /// entry.
        /// </summary>
        public void PutNextEntry(ZipEntry e)
        {
            CloseEntry();
            _entry = _archive.CreateEntry(e.Name).Open();
        }

        public void Write(byte[] buffer, int offset, int count) => _entry.Write(buffer, offset, count);

        public void CloseEntry()
        {
            _entry?.Dispose();
            _entry = null;
        }

        public void Finish()
        {
            CloseEntry();
            _archive.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            Finish();
            base.Dispose(disposing);
        }
    }
}
