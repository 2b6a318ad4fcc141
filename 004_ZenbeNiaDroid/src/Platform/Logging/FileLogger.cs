/*
 * Sets the log file locations under the app-data folder: a ZenbeNia/Logs directory and its Log.txt
 * file. The values are static, so LogHistory and LogViewer use them without a logger instance. The
 * overrides give the base logger the same two paths.
 */
using Android.Widget;
using Android.Graphics;
using System;
using System.IO;
using Android.Views;
using Android.Content;
using Android.Graphics.Drawables;
using Android.App;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Droid.Platform.Logging
{
    public class FileLogger : FileLoggerBase
    {
        public static readonly string LogDirectoryD =
            System.IO.Path.Combine
            (
            Environment.GetFolderPath
            (
            Environment.SpecialFolder.ApplicationData),
            "ZenbeNia", "Logs"
            );

        /// <summary>
        /// Always the Log.txt file inside LogDirectoryD.
        /// </summary>
        public static readonly string LogPathD =
            System.IO.Path.Combine
            (
            Environment.GetFolderPath
            (
            Environment.SpecialFolder.ApplicationData),            
            "ZenbeNia", "Logs", "Log.txt"
            );

        public override string LogDirectory => LogDirectoryD;
        public override string LogPath => LogPathD;
    }
}
