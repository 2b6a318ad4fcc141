using System;
using System.IO;

namespace ZenbeNia
{
    /// <summary>
    /// Where the till keeps its cached files (the business profile, pictures, ...): a folder of its own under the
    /// user's application data.
    /// </summary>
    public static class FileCache
    {
        public static string AppCacheDirectory
        {
            get
            {
                var directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNia", "Cache");
                Directory.CreateDirectory(directory);
                return directory;
            }
        }

        public static string BusinessProfilePath => BusinessProfile.CachePath;

        /// <summary>A new file name in the cache folder with the given extension (e.g. a webcam picture's "jpg").</summary>
        public static string GenerateUniqueFile(string extension) => Path.Combine(AppCacheDirectory, Guid.NewGuid().ToString("N") + "." + extension);
    }
}
