/*
 * Builds zip archives in memory and passes them to the base class's UploadLogBytes. One archive
 * holds the log folder's files, the other the app's JSON data.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Platform
{
    class LogHistory : LogHistoryBase, ILogHistory
    {
        public void UploadLogHistory()
        {
            UploadLogBytes(GetLogHistoryBytes());
        }

        public void UploadAppData()
        {
            UploadLogBytes(GetAppDataBytes());
        }

        /// <summary>
        /// Takes only the top-level files of the log folder, each stored under its bare file name.
        /// </summary>
        private byte[] GetLogHistoryBytes()
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create))
                {
                    var files = Directory.GetFiles(FileLogger.LogDirectoryPath);

                    foreach (var file in files)
                    {
                        archive.CreateEntryFromFile(file, Path.GetFileName(file));
                    }
                }

                // Read only after the archive is disposed, because the zip's central directory is
                // written on dispose; reading earlier gives an incomplete archive.
                return memoryStream.ToArray();
            }
        }

        private byte[] GetAppDataBytes()
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create))
                {
                    // Searches all subfolders and drops any file whose full path contains
                    // EBWebView anywhere.
                    var files = Directory.GetFiles(DataStorage.Directory, "*.json", SearchOption.AllDirectories)
                        .Where(f => !f.Contains("EBWebView"))
                        .ToList();

                    foreach (var file in files)
                    {
                        // Entries keep their path relative to the data folder, such as sub\a.json,
                        // so the folder layout survives in the zip.
                        var path = Path.GetRelativePath(DataStorage.Directory, file);
                        archive.CreateEntryFromFile(file, path);
                    }
                }

                return memoryStream.ToArray();
            }
        }
    }
}
