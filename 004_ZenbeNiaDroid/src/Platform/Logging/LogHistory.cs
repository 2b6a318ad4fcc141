/*
 * Builds in-memory zip archives and passes them to the base upload method. One archive holds the
 * log files. The other holds the settings JSON files with their folder structure, plus a flat
 * settings backup. Java's ZipOutputStream writes into a .NET MemoryStream, and the bytes are read
 * only after Finish has written the archive's closing records.
 */
using Java.IO;
using System;
using System.IO;
using Java.Util.Zip;
using LogHistoryBase = ZenbeNia.Public.AppLogic.Logging.LogHistoryBase;

namespace ZenbeNia.Droid.Platform.Logging
{
    internal class LogHistory : LogHistoryBase, ZenbeNia.Public.AppLogic.Logging.ILogHistory
    {
        public void UploadLogHistory()
        {
            UploadLogBytes(GetLogHistoryBytes());
        }

        public void UploadAppData()
        {
            UploadLogBytes(GetAppDataBytes());
        }
        byte[] GetLogHistoryBytes()
        {
            using (var ms = new MemoryStream())
            {
                using (var zs = new ZipOutputStream(ms))
                {
                    // GetFiles without a search option lists only the top folder, so subfolders of
                    // the log directory are not included.
                    var files = System.IO.Directory.GetFiles(FileLogger.LogDirectoryD);
                    var buffer = new byte[1024];
                    for (var i = 0; i < files.Length; ++i)
                    {
                        using (var fs = new FileInputStream(new System.IO.FileInfo(files[i]).FullName))
                        {
                            // The entry name is the text after the last '/', so all log files sit
                            // flat at the archive root.
                            var entry = new ZipEntry(files[i].Substring(files[i].LastIndexOf("/") + 1));
                            zs.PutNextEntry(entry);
                            var count = 0;
                            // The file is copied through a 1 KB buffer until Read returns zero or
                            // less, the end of the file.
                            while ((count = fs.Read(buffer)) > 0)
                                zs.Write(buffer, 0, count);
                            fs.Close();
                            zs.CloseEntry();
                        }
                    }
                    zs.Finish();
                    return ms.ToArray();
                }
            }
        }

        /// <summary>Zips all JSON under <see cref="Settings.SettingsPath"/> and a flat <c>Settings.json</c> snapshot.</summary>
        byte[] GetAppDataBytes()
        {
            using (var ms = new MemoryStream())
            {
                using (var zs = new ZipOutputStream(ms))
                {
                    var buffer = new byte[1024];
                    var dirRoot = Settings.SettingsPath;
                    // Unlike the log archive, this search covers all subfolders, and entries keep
                    // their paths relative to dirRoot.
                    var jsonFiles = System.IO.Directory.GetFiles(dirRoot, "*.json", System.IO.SearchOption.AllDirectories);
                    for (var i = 0; i < jsonFiles.Length; ++i)
                    {
                        var fileInfo = new System.IO.FileInfo(jsonFiles[i]);
                        using (var fs = new FileInputStream(fileInfo.FullName))
                        {
                            var relative = GetRelativePath(dirRoot, fileInfo);
                            var entry = new ZipEntry(relative);
                            zs.PutNextEntry(entry);
                            var count = 0;
                            while ((count = fs.Read(buffer)) > 0)
                                zs.Write(buffer, 0, count);
                            fs.Close();
                            zs.CloseEntry();
                        }
                    }
                    // Written last, as a separate entry built from Settings.Backup() rather than
                    // from a file.
                    var settingsFlat = Settings.Backup();
                    var settingsEntry = new ZipEntry("Settings.json");
                    zs.PutNextEntry(settingsEntry);
                    zs.Write(settingsFlat, 0, settingsFlat.Length);
                    zs.CloseEntry();
                    zs.Finish();
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// The trailing separator is needed because MakeRelativeUri treats a last segment with no
        /// slash as a file. For example, "/x/settings" and "/x/settings/a/b.json" would give
        /// "settings/a/b.json", while "/x/settings/" gives "a/b.json". Unescaping turns %20 back
        /// into a space, and the '/' characters then become the platform separator.
        /// </summary>
        string GetRelativePath(string directoryPath, FileInfo fileInfo)
        {
            if (!directoryPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                directoryPath += System.IO.Path.DirectorySeparatorChar;
            var p = new Uri(directoryPath);
            var f = new Uri(fileInfo.FullName);
            return Uri.UnescapeDataString(p.MakeRelativeUri(f).ToString()).Replace('/', System.IO.Path.DirectorySeparatorChar);
        }
    }
}
