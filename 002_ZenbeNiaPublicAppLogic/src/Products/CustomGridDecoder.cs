/*
 * Turns a stored grid string into CustomGridData: the text is Base64-decoded, inflated as raw
 * Deflate data, read as UTF-8 and deserialized as JSON. Failures at every stage are swallowed: a
 * failed Decompress yields an empty string, and LoadGridDataSafe returns default for anything that
 * throws.
 */
using Newtonsoft.Json;
using ZenbeNia.Public.Model.ProductGrid;

namespace ZenbeNia.Public.AppLogic.Products
{
    internal static class CustomGridDecoder
    {
        internal static CustomGridData LoadGridDataSafe(string data)
        {
            try
            {
                return JsonConvert.DeserializeObject<CustomGridData>(Decompress(data));
            }
            catch
            {
                return default;
            }
        }

        private static string Decompress(string base64)
        {
            try
            {
                // DeflateStream reads raw Deflate data without a zlib or gzip header.
                using (var compressedStream = new System.IO.MemoryStream(System.Convert.FromBase64String(base64)))
                using (var resultStream = new System.IO.MemoryStream())
                using (var compressorStream = new System.IO.Compression.DeflateStream(compressedStream, System.IO.Compression.CompressionMode.Decompress))
                {
                    compressorStream.CopyTo(resultStream);
                    return System.Text.Encoding.UTF8.GetString(resultStream.ToArray());
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
