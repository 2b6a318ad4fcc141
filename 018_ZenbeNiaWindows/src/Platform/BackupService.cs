/*
 * Takes timed copies of the app's JSON data into timestamped folders under the machine-wide common
 * application data folder, keeps only the newest ones, and restores a chosen copy on request.
 * Start builds a timer whose every tick runs EnsureDataDirectory, RunCurrentBackup and
 * TrimOlderBackups in that order, so the root exists before a copy and trimming counts the new
 * folder. Backups lists the folders whose names parse with BackupDirectoryNameFormat.
 * ShowRestoreMenu offers those folders, and RestoreBackup copies the chosen one back over
 * DataStorage.Directory and restarts the app. Backup and restore share one copy walk, which
 * reports per-file failures through the thread-static _copyFailed flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Timers;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model.Settings;

namespace ZenbeNia.Windows.Platform
{
    class BackupService
    {
        /// <summary>
        /// Single shared instance with a private constructor, so all callers share one timer and
        /// one backup root.
        /// </summary>
        internal static readonly BackupService Instance = new BackupService();

        private BackupService()
        {
            _dataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Backups live outside the roaming data folder they copy, in a "ZenbeNia Backups"
            // folder under common application data.
            _dataDirectory = Path.Combine(_dataDirectory, "ZenbeNia Backups");
        }

        private readonly ILogger _logger = LogManager.Get<BackupService>();

        private Timer _timer;
        private string _dataDirectory;

        /// <summary>
        /// Set by CopyAll when a file copy fails. It is thread-static, so RestoreBackup reads only
        /// failures from copies made on its own thread, not those from a timer tick running on
        /// another thread.
        /// </summary>
        [ThreadStatic]
        private static bool _copyFailed;

        /// <summary>
        /// Used both to name new backup folders and to parse them back in Backups and
        /// RestoreBackup, so changing it hides every folder written with the old format.
        /// </summary>
        private readonly string BackupDirectoryNameFormat = "yyyy-dd-M-HH-mm-ss";
        /// <summary>
        /// Matched against FileInfo.Extension with the default case-sensitive comparer, so only
        /// files ending exactly in lowercase .json are copied.
        /// </summary>
        private readonly string[] BackupFileTypes = {".json"};
        /// <summary>
        /// Folder names skipped at every depth of the copy, compared by bare name only.
        /// </summary>
        private readonly string[] IngoreBackupDirectories = {"EBWebView", "Logs", "ImageCache", "Backup"};

        public void Start()
        {
            // Stopping first means a repeated Start replaces the old timer instead of leaving two
            // ticking.
            Stop();

            // backups not enabled
            if (!WindowsSettings.BackupEnabled)
            {
                return;
            }

            // Interval in milliseconds with a floor of 5000. A BackupDuration of 1000 still gives
            // one run every 5 seconds, and the timer keeps repeating until Stop.
            _timer = new Timer(Math.Max(WindowsSettings.BackupDuration, 5000));
            _timer.Elapsed += TimerElapsed;
            _timer.Start();
            _logger.Info("Started Backup Service");
        }

        public void Stop()
        {
            if (_timer == null)
            {
                return;
            }

            _logger.Info("Stopping Backup Service");
            // Unhooking the handler and dropping the reference lets a later Start build a fresh
            // timer.
            _timer.Elapsed -= TimerElapsed;
            _timer.Stop();
            _timer = null;
        }

        public System.Collections.Generic.IEnumerable<DateTime> Backups
        {
            get
            {
                // Returns an empty list when no backup has ever run.
                if (!Directory.Exists(_dataDirectory))
                {
                    return new DateTime[0];
                }

                // Lazily enumerated. Names that fail TryParseExact are left out, and each matching
                // name is parsed twice: once to filter and once to produce the DateTime.
                return Directory.GetDirectories(_dataDirectory)
                    .Select(d => new DirectoryInfo(d).Name)
                    .Where(d => DateTime.TryParseExact(d, BackupDirectoryNameFormat, null, System.Globalization.DateTimeStyles.None, out var _))
                    .Select(d => DateTime.ParseExact(d, BackupDirectoryNameFormat, null));
            }
        }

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
                // A failure anywhere in a tick is logged and swallowed, and the next interval
                // tries again.
                _logger.Info("Backup Failed", ex);
            }
        }

        private void TrimOlderBackups()
        {
            var backups = GetBackupDirectories();
            // Keeps at least 10 backups whatever the setting: a BackupMaxCount of 3 still keeps
            // 10, while 25 keeps 25. The oldest by creation time goes first.
            while (backups.Count > Math.Max(10, WindowsSettings.BackupMaxCount))
            {
                // remove first
                var first = backups.First();
                _logger.Info("Trimming {0} backup", first);
                try
                {
                    DeleteDirectoryContents(first);
                    if (Directory.Exists(first))
                    {
                        Directory.Delete(first);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Exception("Failed to trim backup", ex);
                    // Stops trimming on the first failure; otherwise the same oldest folder would
                    // be retried endlessly.
                    break;
                }

                // Re-listed after each deletion so the count reflects what is actually left.
                backups = GetBackupDirectories();
            }
        }

        /// <summary>
        /// Lists every subfolder of the backup root, oldest creation time first, whether or not its
        /// name parses as a backup date.
        /// </summary>
        private System.Collections.Generic.List<string> GetBackupDirectories()
        {
            return Directory.GetDirectories(_dataDirectory)
                .OrderBy(d => Directory.GetCreationTime(d))
                .ToList();
        }

        /// <summary>
        /// Empties a folder depth-first but leaves the folder itself. Each subfolder is emptied
        /// before its non-recursive Delete, which needs it empty.
        /// </summary>
        private void DeleteDirectoryContents(string directory)
        {
            var di = new DirectoryInfo(directory);
            if (!di.Exists)
            {
                return;
            }

            foreach (var file in di.GetFiles())
            {
                file.Delete();
            }

            foreach (var subdirectory in di.GetDirectories())
            {
                DeleteDirectoryContents(subdirectory.FullName);
                subdirectory.Delete();
            }
        }

        private void RunCurrentBackup()
        {
            // The timestamp has one-second resolution, so two runs in the same second map to one
            // folder and the second run is skipped.
            var td = Path.Combine(_dataDirectory, DateTime.Now.ToString(BackupDirectoryNameFormat));
            if (Directory.Exists(td))
            {
                _logger.Info("Backup directory {0} already exists, aborting", td);
                return;
            }
            Directory.CreateDirectory(td);
            // Copies the whole roaming data folder, filtered by CopyAll to JSON files and folders
            // not in the ignore list.
            CopyDirectoryContents(DataStorage.Directory, td);
            _logger.Info("Completed Backup");
        }

        private void CopyDirectoryContents(string sourceDirectory, string targetDirectory)
        {
            var source = new DirectoryInfo(sourceDirectory);
            var target = new DirectoryInfo(targetDirectory);
            CopyAll(source, target);
        }

        /// <summary>
        /// Recursive copy used for both backup and restore. Matching files are copied with
        /// overwrite, and a failed file is logged and flagged without stopping the rest. Each
        /// non-ignored subfolder is created in the target and walked in turn, so folders holding no
        /// JSON still appear empty in the target.
        /// </summary>
        private void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            if (!Directory.Exists(target.FullName))
            {
                Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into the new directory.
            foreach (var fi in source.GetFiles().Where(f => BackupFileTypes.Contains(f.Extension)))
            {
                try
                {
                    fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
                }
                catch (Exception ex)
                {
                    _logger.Exception("Failed to copy file " + fi.FullName, ex);
                    _copyFailed = true;
                }
            }

            // Copy each subdirectory using recursion.
            foreach (var diSourceSubDir in source.GetDirectories())
            {
                if (IngoreBackupDirectories.Contains(diSourceSubDir.Name))
                {
                    continue;
                }

                var nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        private void EnsureDataDirectory()
        {
            if (!Directory.Exists(_dataDirectory))
            {
                Directory.CreateDirectory(_dataDirectory);
            }
        }

        /// <summary>
        /// Files are overwritten but not deleted, so data files missing from the backup remain
        /// after the restart. The app restarts only when every file copied; otherwise it keeps
        /// running and shows the error.
        /// </summary>
        private void RestoreBackup(DateTime backup)
        {
            try
            {
                // Rebuilds the folder name from the DateTime with the same format it was parsed
                // from, which yields the original folder.
                var sd = Path.Combine(_dataDirectory, backup.ToString(BackupDirectoryNameFormat));
                // Reset before copying so only failures from this restore can block the restart.
                _copyFailed = false;
                CopyDirectoryContents(sd, DataStorage.Directory);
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
            // Lists backups newest first. Each label is the DateTime in the current culture's
            // default format, and each item's action restores that exact backup.
            IoC.Resolve<IViewService>().ShowSelector("Select Backup", Backups.OrderByDescending(b => b).Select(b => new ContextMenuItem(b.ToString(), () => RestoreBackup(b))), true, null);
        }
    }
}
