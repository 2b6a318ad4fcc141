/*
 * Points the shared file logger at Logs/Log.txt inside the same per-user folder that DataStorage
 * uses; Logs is also on BackupService's skip list, so logs are never backed up.
 */
using System;
using System.IO;

using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings.Parameters;

namespace ZenbeNia.Windows.Service
{
    internal class FileLogger : FileLoggerBase
    {
		internal static readonly string LogDirectoryPath = Path.Combine(
		Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
			DataStorage.DataStorageFolder,
			"Logs");

		internal static readonly string LogFilePath = Path.Combine(
		Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
			DataStorage.DataStorageFolder,
			"Logs",
			"Log.txt");

		public override string LogDirectory => LogDirectoryPath;

        public override string LogPath => LogFilePath;
	}
}
