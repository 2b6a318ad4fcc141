/*
 * Points the shared file logger at a Logs folder, with Log.txt as the log file. The folder sits
 * inside the same ZenbeNiaGen2 data folder that DataStorage uses; LogHistory zips it and backups
 * skip it by name.
 */
using System;
using System.IO;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows.Platform
{
    class FileLogger : FileLoggerBase
    {
        internal static readonly string LogDirectoryPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNiaGen2",
            "Logs");

        internal static readonly string LogFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNiaGen2",
            "Logs", "Log.txt");

        public override string LogDirectory => LogDirectoryPath;

        public override string LogPath => LogFilePath;
    }
}
