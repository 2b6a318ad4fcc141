/*
 * Supplies the Android file operations, cache root and hashing that ImageCacheBase relies on,
 * mapping each hook directly onto System.IO or SHA-256 calls.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid.Platform
{
    public class ImageCache : ImageCacheBase
    {
        public ImageCache(IMessageBox messageBox, ISystemSettings systemSettings)
            : base(messageBox, systemSettings)
        {
        }

        protected override bool FileExists(string path)
        {
            return File.Exists(path);
        }

        protected override bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        protected override void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Cached images are rooted in the ApplicationData special folder.
        /// </summary>
        protected override string GetCache()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the string with SHA-256 and returns 64 lowercase hex
        /// characters, two per byte.
        /// </summary>
        protected override string Sha256Hash(string s)
        {
            var bytes = Encoding.UTF8.GetBytes(s);
            return HexStringFromBytes(SHA256.Create().ComputeHash(bytes));
        }

        static string HexStringFromBytes(byte[] bytes)
        {
            var sb = new StringBuilder();

            foreach (var b in bytes)
            {
                // x2 pads each byte to two digits, e.g. 10 becomes 0a, so the result is always
                // twice the byte count in length.
                var hex = b.ToString("x2");
                sb.Append(hex);
            }
            return sb.ToString();
        }

        public override void WriteFileBytes(string path, byte[] bytes)
        {
            File.WriteAllBytes(path, bytes);
        }
    }
}
