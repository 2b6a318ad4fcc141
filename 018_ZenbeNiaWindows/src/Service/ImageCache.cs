/*
 * Windows file-system side of the image cache: it keeps images in an ImageCache folder under the
 * data directory and gives the shared base class file checks, directory creation, byte writes and
 * SHA-256 hashing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Service
{
	public class ImageCache : ImageCacheBase
	{
		public ImageCache(IMessageBox messageBox)
			: base(messageBox)
		{
		}

		protected override string CacheDirectory
		{
			get
			{
				// ImageCache is on BackupService's skip list, so cached images are left out of
				// backups.
				return Path.Combine(DataStorage.Directory, "ImageCache");
			}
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

		protected override string GetCache()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		}

		/// <summary>
		/// Hashes the UTF-8 bytes of the text; the 32-byte digest becomes a 64-character lowercase
		/// hex string.
		/// </summary>
		protected override string Sha256Hash(string s)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			return HexStringFromBytes(SHA256.Create().ComputeHash(bytes));
		}

		private static string HexStringFromBytes(byte[] bytes)
		{
			var sb = new StringBuilder();
			foreach (var b in bytes)
			{
				// The x2 format pads to two lowercase digits, so the byte 10 becomes 0a and not a.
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
