/*
 * Shows a picture from a web address through a disk cache: setting ImageUrl starts Load, which
 * maps the address to a file name, downloads and saves the bytes only when that file is missing,
 * then decodes the file into Source. A load whose address has since been replaced is dropped, and
 * every failure ends with no picture.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZenbeNia
{
    /// <summary>
    /// An image loaded from a web address and kept on disk, so that each picture (product, staff member, logo)
    /// downloads once. A picture that cannot be had leaves the image empty.
    /// </summary>
    public class CachedImage : Image
    {
        /// <summary>
        /// One client serves every image's downloads.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        private static readonly string CacheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZenbeNia", "ImageCache");

        public static readonly DependencyProperty ImageUrlProperty = DependencyProperty.Register(nameof(ImageUrl), typeof(string), typeof(CachedImage),
            new PropertyMetadata(null, (o, e) => ((CachedImage)o).Load((string)e.NewValue)));

        public string ImageUrl
        {
            get => (string)GetValue(ImageUrlProperty);
            set => SetValue(ImageUrlProperty, value);
        }

        private async void Load(string url)
        {
            Source = null;
            if (string.IsNullOrEmpty(url))
                return;
            string file;
            // The file name is the SHA-1 of the address's UTF-8 bytes as 40 hex digits, so one
            // address always maps to one file.
            using (var sha = SHA1.Create())
                file = Path.Combine(CacheFolder, BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", ""));
            try
            {
                if (!File.Exists(file))
                {
                    var bytes = await Http.GetByteArrayAsync(url);
                    // Saving runs off the UI thread; the folder is made on the first save.
                    await Task.Run(() =>
                    {
                        Directory.CreateDirectory(CacheFolder);
                        File.WriteAllBytes(file, bytes);
                    });
                }
                // The address may have changed while the picture came down.
                if (url != ImageUrl)
                    return;
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad reads the file during EndInit, so the file is not held open afterwards.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.UriSource = new Uri(file);
                bitmap.EndInit();
                Source = bitmap;
            }
            catch (Exception)
            {
                Source = null;
            }
        }
    }
}
