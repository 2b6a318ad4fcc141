/*
 * Makes periodic copies of the app's JSON data files into time-named folders under the
 * machine-wide application data directory, keeps the number of folders bounded, and restores a
 * chosen copy. Start sets up a repeating timer. Each tick creates the backup root, copies the data
 * tree into a folder named after the current time, then deletes the oldest folders.
 * ShowRestoreMenu lists, newest first, the folders whose names parse back to a time. Picking one
 * copies that folder back over the data directory and restarts the app.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Timers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Remote;

namespace ZenbeNia.Windows.Service
{
    internal class BackupService
    {
        /// <summary>
        /// Single shared instance; the private constructor means no second owner of the timer can
        /// be created elsewhere.
        /// </summary>
        internal static readonly BackupService Instance = new BackupService();

        private readonly ILogger _logger = LogManager.Get<BackupService>();

        private Timer _timer;

        private string _dataDirectory;

        /// <summary>
        /// Set by CopyAll whenever a single file copy fails; because it is per-thread,
        /// RestoreBackup must reset and read it on the same thread that runs the copy.
        /// </summary>
        [ThreadStatic]
        private static bool _copyFailed;

        /// <summary>
        /// Folder names are both written and parsed with this pattern, so a folder with any other
        /// name is dropped from Backups but is still counted and trimmed by GetBackupDirectories.
        /// </summary>
        private readonly string BackupDirectoryNameFormat = "yyyy-dd-M-HH-mm-ss";
        private readonly string[] BackupFileTypes = [".json"];
        /// <summary>
        /// Compared with each subdirectory's bare name at every depth, so a nested folder with one
        /// of these names is skipped as well.
        /// </summary>
        private readonly string[] IngoreBackupDirectories = [
            "EBWebView",
            "Logs",
            "ImageCache",
            "Backup",
        ];

        private BackupService()
        {
            // Backups live outside the data directory, so copying the data tree never picks up
            // earlier backups.
            _dataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            _dataDirectory = Path.Combine(_dataDirectory, "ZenbeNia Backups");
        }

        public void Start()
        {
            // Dropping any existing timer first lets Start be called again, for example after a
            // settings change, without leaving two timers firing.
            Stop();

            if (!WindowsSettings.BackupEnabled)
                return;

            // The interval is in milliseconds with a floor of 5000: a BackupDuration of 1000 still
            // gives one run every 5 seconds, and 60000 gives one run a minute.
            _timer = new Timer(Math.Max(WindowsSettings.BackupDuration, 5000));
            _timer.Elapsed += TimerElapsed;
            _timer.Start();

            _logger.Info("Started Backup Service");
        }

        public void Stop()
        {
            if (_timer == null)
                return;

            _logger.Info("Stopping Backup Service");

            _timer.Elapsed -= TimerElapsed;
            _timer.Stop();

            _timer = null;
        }

        public IEnumerable<DateTime> Backups
        {
            get
            {
                // Before the first backup run the root folder does not exist, so the list is empty
                // instead of the enumeration throwing.
                if (!Directory.Exists(_dataDirectory))
                    return [];

                // TryParseExact filters out names that do not match the pattern, so the ParseExact
                // that follows cannot throw; the null provider means the current culture is used.
                return Directory.GetDirectories(_dataDirectory)
                    .Select(d => new DirectoryInfo(d).Name)
                    .Where(d => DateTime.TryParseExact(d, BackupDirectoryNameFormat, null, DateTimeStyles.None, out _))
                    .Select(d => DateTime.ParseExact(d, BackupDirectoryNameFormat, null));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread at each interval. EnsureDataDirectory must come first
        /// because both later steps work under the root. Any exception is logged, and the next tick
        /// tries again.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            _logger.Info("Running Backup");

            try
            {
                EnsureDataDirectory();

                RunCurrentBackup();

                TrimOlderBackups();
            }
            catch (Exception ex)
            {
                _logger.Info("Backup Failed", ex);
            }
        }

        private void TrimOlderBackups()
        {
            var backupDirectories = GetBackupDirectories();

            // At least 10 folders are always kept: a BackupMaxCount of 3 keeps 10, and a count of
            // 25 keeps 25. First is the oldest because GetBackupDirectories sorts by creation
            // time.
            while (backupDirectories.Count > Math.Max(10, WindowsSettings.BackupMaxCount))
            {
                var oldest = backupDirectories.First();

                _logger.Info("Trimming {0} backup", oldest);

                try
                {
                    DeleteDirectoryContents(oldest);
                    if (Directory.Exists(oldest))
                        Directory.Delete(oldest);
                }
                catch (Exception ex)
                {
                    _logger.Exception("Failed to trim backup", ex);
                    // Stopping at the first failure matters because a folder that cannot be
                    // deleted stays the oldest, and without the break the loop would retry it
                    // forever.
                    break;
                }

                // Re-reading after each deletion keeps the count accurate even when a deletion
                // only partly succeeded.
                backupDirectories = GetBackupDirectories();
            }
        }

        /// <summary>
        /// Lists every subdirectory of the backup root, oldest creation time first, whether or not
        /// its name matches the backup pattern.
        /// </summary>
        private List<string> GetBackupDirectories()
        {
            return Directory.GetDirectories(_dataDirectory)
                .OrderBy(d => Directory.GetCreationTime(d))
                .ToList();
        }

        /// <summary>
        /// Empties a folder depth-first, because a non-recursive delete fails on a folder that
        /// still has contents; the caller removes the top folder itself.
        /// </summary>
        private void DeleteDirectoryContents(string directory)
        {
            DirectoryInfo di = new DirectoryInfo(directory);
            if (!di.Exists)
                return;

            foreach (FileInfo file in di.GetFiles())
                file.Delete();

            foreach (DirectoryInfo subDirectory in di.GetDirectories())
            {
                DeleteDirectoryContents(subDirectory.FullName);
                subDirectory.Delete();
            }
        }

        private void RunCurrentBackup()
        {
            // There is one folder per second, so a second run within the same second finds the
            // folder already there and skips instead of merging into it.
            var backupDirectory = Path.Combine(_dataDirectory, DateTime.Now.ToString(BackupDirectoryNameFormat));
            if (Directory.Exists(backupDirectory))
            {
                _logger.Info("Backup directory {0} already exists, aborting", backupDirectory);
                return;
            }
            Directory.CreateDirectory(backupDirectory);

            CopyDirectoryContents(DataStorage.Directory, backupDirectory);

            _logger.Info($"Completed Backup");
        }

        private void CopyDirectoryContents(string sourceDirectory, string targetDirectory)
        {
            CopyAll(new DirectoryInfo(sourceDirectory), new DirectoryInfo(targetDirectory));
        }

        private void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            if (!Directory.Exists(target.FullName))
                Directory.CreateDirectory(target.FullName);

            // Only files whose extension is exactly .json are copied, compared ordinally so .JSON
            // is skipped, and existing target files are overwritten. A file that fails to copy is
            // logged and flagged while the remaining files continue.
            foreach (var fil in source.GetFiles().Where(f => BackupFileTypes.Contains(f.Extension)))
            {
                try
                {
                    fil.CopyTo(Path.Combine(target.FullName, fil.Name), true);
                }
                catch (Exception ex)
                {
                    _logger.Exception($"Failed to copy file {fil.FullName}", ex);
                    _copyFailed = true;
                }
            }

            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                if (IngoreBackupDirectories.Contains(diSourceSubDir.Name))
                    continue;

                // The target subfolder is created before recursing, so subfolders that hold no
                // JSON files still appear in the copy.
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);

                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        private void EnsureDataDirectory()
        {
            if (!Directory.Exists(_dataDirectory))
                Directory.CreateDirectory(_dataDirectory);
        }

        /// <summary>
        /// Copies the backup over the live data directory, leaving in place any file that exists
        /// only in the live data. The app restarts only if every file copied; otherwise the thrown
        /// IOException goes to the catch along with any other error and is shown to the user.
        /// </summary>
        private void RestoreBackup(DateTime backup)
        {
            try
            {
                var backupDirectory = Path.Combine(_dataDirectory, backup.ToString(BackupDirectoryNameFormat));

                _copyFailed = false;
                CopyDirectoryContents(backupDirectory, DataStorage.Directory);
                if (_copyFailed)
                    throw new IOException("Some files could not be restored");

                App.Restart();
            }
            catch (Exception ex)
            {
                _logger.Exception("Failed to restore backup", ex);
                IoC.Resolve<IMessageBox>().ShowMessage("Error", "Failed to restore backup: " + ex.Message);
            }
        }

        internal void ShowRestoreMenu()
        {
            // Entries are newest first, labelled with the current culture's default DateTime text,
            // and choosing one restores that backup.
            IoC.Resolve<IViewService>().ShowSelector(
                "Select Backup",
                Backups.OrderByDescending(b => b).Select(b => new ContextMenuItem(
                    b.ToString(),
                    () =>
                    {
                        RestoreBackup(b);
                    })),
                isSearchable: true);
        }
    }
}
