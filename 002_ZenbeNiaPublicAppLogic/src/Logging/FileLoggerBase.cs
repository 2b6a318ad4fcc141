/*
 * Appends log lines to a file named by the subclass and rotates that file once it grows large. All
 * instances share one static writer lock, write counter and directory flag. Writes from every
 * subclass are therefore serialised together, and the size check runs on every 101st write counted
 * across all of them.
 */
using System.IO;
using System.Threading;

namespace ZenbeNia.Public.AppLogic.Logging
{
    public abstract class FileLoggerBase : LogBase
    {
        private static readonly ReaderWriterLock Locker = new ReaderWriterLock();

        private static bool _initialisedDirectory;

        protected FileLoggerBase()
        {
            // The flag is static, so once any instance has found or created its directory, later
            // instances skip the check. If creation fails, the flag stays false and the next
            // instance tries again. LogDirectory is read during base construction, so a subclass
            // must be able to answer it before its own constructor runs.
            if (!_initialisedDirectory)
            {
                InitDirectory();
            }
        }

        public abstract string LogDirectory { get; }
        public abstract string LogPath { get; }

        private void InitDirectory()
        {
            try
            {
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }

                _initialisedDirectory = true;
            }
            catch
            {
                // do nothing
            }
        }

        private static int _writeCount;

        public override void Write(string line)
        {
            try
            {
                Locker.AcquireWriterLock(1000);
                File.AppendAllLines(LogPath, new[] { line });
                _writeCount++;
                if (_writeCount > 100)
                {
                    RollLogs();
                    _writeCount = 0;
                }
            }
            finally
            {
                Locker.ReleaseWriterLock();
            }
        }

        private void RollLogs()
        {
            try
            {
                var fileInfo = new FileInfo(LogPath);
                // Rolling only happens once the file reaches 512,000 bytes; a smaller file keeps
                // growing until a later check.
                if (fileInfo.Length < 1024 * 500)
                {
                    return;
                }

                // Moves Log9.txt to Log10.txt, after deleting the old Log10.txt, then continues
                // down to moving Log1.txt to Log2.txt. The live file then becomes Log1.txt, so at
                // most ten old files are kept. Every name is built by replacing "Log.txt" in
                // LogPath.
                for (var i = 10; i > 1; i--)
                {
                    var oldFile = LogPath.Replace("Log.txt", $"Log{i}.txt");
                    var newFile = LogPath.Replace("Log.txt", $"Log{i - 1}.txt");
                    if (i == 10 && File.Exists(oldFile))
                    {
                        File.Delete(oldFile);
                    }
                    if (File.Exists(newFile))
                    {
                        File.Move(newFile, oldFile);
                    }
                }
                File.Move(LogPath, LogPath.Replace("Log.txt", "Log1.txt"));
            }
            catch
            {
            }
        }
    }
}
