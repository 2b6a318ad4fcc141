/*
 * Supplies ImageCacheBase with Windows file operations and hashing. Cached images sit in an
 * ImageCache folder inside the data folder, which backups skip by name.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Platform
{
    public class ImageCache : ImageCacheBase
    {
        public ImageCache(IMessageBox messageBox, ISystemSettings systemSettings) : base(messageBox, systemSettings) { }

        protected override string CacheDirectory => Path.Combine(DataStorage.Directory, "ImageCache");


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

        protected override string GetCache()
        {
            // Returns the roaming application data root itself, not the ImageCache folder below
            // it.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the string and returns 64 lowercase hex characters, two per
        /// hash byte.
        /// </summary>
        protected override string Sha256Hash(string s)
        {
            var bytes = Encoding.UTF8.GetBytes(s);
            var hash = SHA256.Create().ComputeHash(bytes);
            return HexStringFromBytes(hash);
        }

        private static string HexStringFromBytes(byte[] bytes)
        {
            var sb = new StringBuilder();
            foreach (var b in bytes)
            {
                var hex = b.ToString("x2");
                sb.Append(hex);
            }
            return sb.ToString();
        }

        public override void WriteFileBytes(string path, byte[] bytes)
        {
            // Replaces any existing file at the path.
            File.WriteAllBytes(path, bytes);
        }
    }
}
