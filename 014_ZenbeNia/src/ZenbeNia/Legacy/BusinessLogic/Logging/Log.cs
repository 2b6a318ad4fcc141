/*
 * Writes timestamped, level-prefixed lines to a text file under one lock. Every 51st write checks
 * the file size and rolls the file once it is at least 1 MB. Each public method swallows its own
 * errors, so logging does not throw to callers.
 */
using System;
using System.IO;
using System.Linq;

namespace ZenbeNia.Legacy.BusinessLogic.Logging
{
    /// <summary>
    /// An append-only text log under ApplicationData\ZenbeNia\Logs that keeps up to ten rolled
    /// files.
    /// </summary>
    public static class Log
    {
		private static readonly object _logLock = new object();
		private static string LogDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "ZenbeNia", "Logs");
		private static string LogPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "ZenbeNia", "Logs", "Log.txt");

		static Log()
		{
			try
			{
				if (!Directory.Exists(LogDirectory))
					Directory.CreateDirectory(LogDirectory);
			}
			catch { }
		}



		public static void Exception(string message, Exception exception)
		{
			try
			{
				Write("EXCEPTION: " + message + Environment.NewLine + FormatArg(exception));
			}
			catch
			{
			}
		}

		public static void Info(string message, params object[] args)
		{
			try
			{
				Write("INFO: " + Format(message, args));
			}
			catch
			{
			}
		}

		public static void Debug(string message, params object[] args)
		{
			try
			{
				Write("DEBUG: " + Format(message, args));
			}
			catch
			{
			}
		}

		public static void Crititcal(string message, Exception exception)
		{
			try
			{
				Write("CRITICAL: " + message + Environment.NewLine + FormatArg(exception));
			}
			catch
			{
			}
		}


		private static void Write(string value)
		{
			lock (_logLock)
			{
				// DateTime.Now.ToString() uses the current culture, so the timestamp format
				// follows the machine's settings.
				var message = DateTime.Now.ToString() + " " + value;
				// The file is opened in append mode and closed again for every single line.
				using (var stream = new StreamWriter(LogPath, true))
					stream.WriteLine(message);
				_writeCount++;
				if (_writeCount > 50)
				{
					RollLogs();
					_writeCount = 0;
				}
			}
		}

		private static void RollLogs()
		{
			try
			{
				var fileInfo = new FileInfo(LogPath);
				if (fileInfo.Length < 1048576) // < 1MB
					return;
				// Moves Log9 to Log10, then Log8 to Log9, and so on down to Log1 to Log2. Log10 is
				// deleted first so its move can succeed. The live file then becomes Log1, and the
				// next write starts a new Log.txt.
				for (var i = 10; i > 1; i--)
				{
					var toIndex = LogPath.Replace("Log.txt", $"Log{i}.txt");
					var fromIndex = LogPath.Replace("Log.txt", $"Log{i - 1}.txt");
					if (i == 10)
					{
						if (File.Exists(toIndex))
							File.Delete(toIndex);
					}
					if (File.Exists(fromIndex))
						File.Move(fromIndex, toIndex);
				}
				File.Move(LogPath, LogPath.Replace("Log.txt", "Log1.txt"));
			}
			catch { }
		}

		/// <summary>
		/// Arguments are turned into strings first, with exceptions shown as message plus stack
		/// trace, and then placed into the format string. A placeholder with no matching argument
		/// makes string.Format throw, and the entry is lost.
		/// </summary>
		private static string Format(string message, object[] args) => string.Format(message, Format(args));

		private static string[] Format(object[] args)
		{
			if (args == null)
				return new string[0];
			return args.Select(FormatArg).ToArray();
		}

		private static string FormatArg(object arg)
		{
			var exception = arg as Exception;
			if (exception != null)
				return exception.Message + Environment.NewLine + exception.StackTrace;
			// A null exception or argument throws here, and the caller's catch drops the whole
			// entry.
			return arg.ToString();
		}

		private static int _writeCount;
    }
}
