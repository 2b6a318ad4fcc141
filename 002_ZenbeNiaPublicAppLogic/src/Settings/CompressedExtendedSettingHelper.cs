/*
 * Turns any object into a compact text form and back. Encoding serializes the object to JSON,
 * encodes it as UTF-8, deflate-compresses it and then Base64-encodes it; decoding runs the same
 * steps in reverse. The public generic pair hands off to the private string overloads, so callers
 * only ever deal with objects and Base64 text.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public class CompressedExtendedSettingHelper
    {
        public static string Compress(object data)
        {
            return Compress(JsonConvert.SerializeObject(data));
        }

        public static T Decompress<T>(string base64)
        {
            return JsonConvert.DeserializeObject<T>(Decompress(base64));
        }

        static string Compress(string json)
        {
            var data = Encoding.UTF8.GetBytes(json);
            using var outmem = new MemoryStream();
            using (var compressionStream =
                new DeflateStream(outmem, CompressionLevel.Optimal))
            {
                compressionStream.Write(data, 0, data.Length);
                compressionStream.Flush();
                // Closing the deflate stream writes its final compressed block into the memory
                // stream, so the buffer is complete before it is read; ToArray still works on a
                // closed memory stream.
                compressionStream.Close();

                return Convert.ToBase64String(outmem.ToArray());
            }
        }

        static string Decompress(string base64)
        {
            try
            {
                var data = Convert.FromBase64String(base64);
                using var inmem = new MemoryStream(data);
                using var outmem = new MemoryStream();
                using (var decompressionStream =
                    new DeflateStream(inmem, CompressionMode.Decompress))
                {
                    decompressionStream.CopyTo(outmem);
                    var bytes = outmem.ToArray();
                    return Encoding.UTF8.GetString(bytes);
                }
            }
            catch
            {
                // Any failure, such as text that is not Base64 or not deflate data, gives an empty
                // string instead of an exception, and the generic overload passes that empty
                // string on to the JSON deserializer.
                return string.Empty;
            }
        }
    }
}
