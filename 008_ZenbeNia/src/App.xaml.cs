/*
 * Boots the WPF desktop application. The App constructor moves and upgrades stored settings, hooks
 * the global error handlers, adjusts the embedded browser and stylus input, and uses a named mutex
 * to allow only one running instance. It then copies stored account values into the API layer and
 * starts the connection, EFTPOS and configuration services. The order matters: settings folders
 * are moved and legacy keys are copied into LocalSettings before SetupApiValues reads them.
 * Unhandled exceptions and API XML errors all go to SubmitException, which logs them and posts a
 * plain-text report over HTTP. Restart and ReleaseMutex share the static mutex so that a
 * relaunched process passes the single-instance check.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Reflection;
using System.Net;
using System.Net.Cache;
using System.Threading;
using ZenbeNia.Api.Bridge;
using ZenbeNia.Helpers;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Legacy.BusinessLogic.Hardware;
using ZenbeNia.Public.Model;

namespace ZenbeNia
{
    public partial class App : Application
    {
        /// <summary>
        /// Owned by this process from construction until ReleaseMutex closes it and sets it back to
        /// null.
        /// </summary>
        private static Mutex _appMutex;

        public App()
        {
            Log.Info("Startup");

            // Runs before anything touches Properties.Settings, so the settings load from the
            // moved folder rather than an empty one.
            Transfer32BitSettings();

            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Current.DispatcherUnhandledException +=
                new DispatcherUnhandledExceptionEventHandler(Current_DispatcherUnhandledException);

            ApiResponse.XmlError += new ApiResponse.XmlErrorHandler(ApiResponse_XmlError);

            // Check if we need to upgrade our settings.
            try
            {
                if (ZenbeNia.Properties.Settings.Default.SettingsNeeedUpgrade)
                {
                    // ApplicationSettingsBase.Upgrade copies user values from a previous version's
                    // settings. Clearing the flag and saving means later launches skip this step.
                    ZenbeNia.Properties.Settings.Default.Upgrade();
                    ZenbeNia.Properties.Settings.Default.SettingsNeeedUpgrade = false;
                    SafeSettingsHelper.Save();
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                Log.Crititcal("Startup", ex);
                MessageBox.Show("ZenbeNia settings have become corrupted. Please sign back into your store.", "Error");
                // Removes the unreadable config file named by the inner exception. Restart then
                // ends this process through Environment.Exit, so the rest of the constructor never
                // runs on this path.
                File.Delete(((ConfigurationErrorsException)ex.InnerException).Filename);
                Restart();
            }
            catch (Exception ex)
            {
                Log.Crititcal("Startup", ex);
            }

            // Must run before SetupApiValues, because that method reads AccountId, PointName and
            // ProfileAccessKey from LocalSettings, which this step fills from the old keys.
            UpgradeLegacySettings();

            // Hands the cash drawer start and end routines to the raw printing layer as delegates,
            // so it can call them without referencing CashDrawerPrinting itself.
            RawPrintShim.StartCashDrawer = CashDrawerPrinting.StartCashDrawer;
            RawPrintShim.EndCashDrawer = CashDrawerPrinting.EndCashDrawer;

            HackWebBrowserToWorkBetter();
            // Disable the WPF Touch Screen support (ZenbeNia doesn't use Touch screens) (users may have accssibility options enabled which trigger WPF touch screen support on non touch screens)
            HackDisableWPFTabletSupport();

            /// Check if we are already running.
            _appMutex = new Mutex(true, "{C2455BF1-A499-417D-A378-04550F485A6E}", out bool noInstances);
            // With initiallyOwned true, noInstances comes back false when another process already
            // holds the named mutex. The early return skips API setup and service start for this
            // duplicate instance.
            if (!noInstances)
            {
                MessageBox.Show("ZenbeNia is already running");
                Current.Shutdown();
                return;
            }

            SetupApiValues();

            LegacyBridge.LookupBridge = new Legacy.BusinessLogic.LookupBridge();

            ConnectionInfo.Start();
            // The callback lets the EFTPOS provider obtain a new persisted transaction number each
            // time it needs one.
            EftposProvider.Load(() => IncreaseEftposTransactionId());
            Legacy.BusinessLogic.MasterConfiguration.Load();
        }

        /// <summary>
        /// Moves the old folder to the new path only in a 64-bit process, and only when the new
        /// folder does not exist yet and the old one does. Once it has been moved, later launches
        /// find the new folder and do nothing. Errors are logged and never stop startup.
        /// </summary>
        private void Transfer32BitSettings()
        {
            try
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Cyrino_Technologies_Ltd");
                var old = Path.Combine(folder, "ZenbeNia.exe_Url_0b3bntt1burtoekp2wvxzs5k2tfap0cg");
                var new64 = Path.Combine(folder, "ZenbeNia.exe_Url_uxkcxtbps1dfnmyud31o2xrbv5rd3c10");

                if (Environment.Is64BitProcess && !Directory.Exists(new64) && Directory.Exists(old))
                {
                    Log.Info("Transferring 32bit settings to 64bit");
                    Directory.Move(old, new64);
                }
            }
            catch (Exception ex)
            {
                Log.Crititcal("Transfer32BitSettings", ex);
            }
        }

        /// <summary>
        /// Each listed key from the old Properties.Settings store is copied into the matching
        /// LocalSettings field. Keys that are already empty are skipped.
        /// </summary>
        private void UpgradeLegacySettings()
        {
            Upgrade("EmployerUserId", s => LocalSettings.Update(v => v.AccountId = s));
            Upgrade("ProfileAccessKey", s => LocalSettings.Update(v => v.ProfileAccessKey = s));
            Upgrade("EmployerUserName", s => LocalSettings.Update(v => v.Store = s));
            Upgrade("RawPrinterName", s => LocalSettings.Update(v => v.ModernReceiptEngineSettings.PrinterName = s));
            Upgrade("CardReaderDeviceID", s => LocalSettings.Update(v => v.CardReaderDeviceId = s));
            Upgrade("BarcodeScannerDeviceID", s => LocalSettings.Update(v => v.BarcodeScannerDeviceId = s));
            Upgrade("MachineName", s => LocalSettings.Update(v => v.PointName = s));
            Upgrade("MachineId", s => LocalSettings.Update(v => v.MachineId = s));
        }

        /// <summary>
        /// Calls update only for a key that is non-null and non-empty, then blanks the key and
        /// saves. A key is therefore migrated at most once, and later launches see an empty string
        /// and leave LocalSettings alone.
        /// </summary>
        private void Upgrade(string key, Action<string> update)
        {
            if (ZenbeNia.Properties.Settings.Default[key] != null && !string.IsNullOrEmpty(ZenbeNia.Properties.Settings.Default[key].ToString()))
            {
                update(ZenbeNia.Properties.Settings.Default[key].ToString());
                ZenbeNia.Properties.Settings.Default[key] = string.Empty;
                ZenbeNia.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Increments and saves before returning, so each call yields a number never handed out
        /// before, even across restarts; for example, a stored 41 becomes 42, is persisted, and 42
        /// is returned.
        /// </summary>
        public static int IncreaseEftposTransactionId()
        {
            SafeSettingsHelper.Act(() => ZenbeNia.Properties.Settings.Default.EftposTransactionId += 1);
            SafeSettingsHelper.Save();
            return ZenbeNia.Properties.Settings.Default.EftposTransactionId;
        }

        /// <summary>
        /// Uses reflection on WPF internals. Reading StylusLogic forces the input manager's stylus
        /// handling to exist, then HandleTabletRemoved is called repeatedly on index 0 until the
        /// tablet collection is empty.
        /// </summary>
        private static void HackDisableWPFTabletSupport()
        {
            var tabletDevices = Tablet.TabletDevices;
            if (tabletDevices.Count > 0)
            {
                var type = tabletDevices.GetType();
                var obj = typeof(InputManager).InvokeMember("StylusLogic",
                    BindingFlags.NonPublic | BindingFlags.GetProperty | BindingFlags.Instance, null,
                    InputManager.Current, null);
                if (obj != null)
                {
                    var num = tabletDevices.Count + 1;
                    while (tabletDevices.Count > 0)
                    {
                        type.InvokeMember("HandleTabletRemoved",
                            BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance, null,
                            tabletDevices, new object[]
                            {
                                0u
                            });
                        // A counter is decremented with each removal and compared with the
                        // collection's count. On a mismatch the Win32Exception below is thrown;
                        // nothing here catches it, so it leaves the App constructor.
                        num--;
                        if (tabletDevices.Count != num)
                        {
                            throw new Win32Exception("Unable to remove real-time stylus support.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the per-user feature key for writing, or creates it, and stores a DWORD named
        /// after the executable. The browser control reads these values for a process with that
        /// file name.
        /// </summary>
        private static void SetBrowserFeatureControlKey(string feature, string appName, int value)
        {
            using (var key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\" + feature, true)
                             ?? Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\" + feature))
            {
                if (key != null)
                {
                    key.SetValue(appName, value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Writes the feature-control values once per machine user. The flag is set only after
        /// every key is written, so a failure partway through is retried on the next launch. All
        /// exceptions are swallowed.
        /// </summary>
        private void HackWebBrowserToWorkBetter()
        {
            try
            {
                // We only need to do this once or as required
                if (LocalSettings.Values.WebBrowserHackV2)
                {
                    return;
                }

                // The feature-control values are keyed by the process's main module name, not by a
                // full path.
                var fileName = Process.GetCurrentProcess().Modules[0].ModuleName;

                // This is pixel by pixel, apparently this makes things better
                SetBrowserFeatureControlKey("FEATURE_96DPI_PIXEL", fileName, 1);

                // IE 11 Emulation
                SetBrowserFeatureControlKey("FEATURE_BROWSER_EMULATION", fileName, 11001);

                SetBrowserFeatureControlKey("FEATURE_AJAX_CONNECTIONEVENTS", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_NINPUT_LEGACYMODE", fileName, 0);

                SetBrowserFeatureControlKey("FEATURE_DISABLE_NAVIGATION_SOUNDS", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_SCRIPTURL_MITIGATION", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_SPELLCHECKING", fileName, 0);

                SetBrowserFeatureControlKey("FEATURE_STATUS_BAR_THROTTLING", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_VALIDATE_NAVIGATE_URL", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_WEBOC_POPUPMANAGEMENT", fileName, 0);

                SetBrowserFeatureControlKey("FEATURE_ADDON_MANAGEMENT", fileName, 0);

                SetBrowserFeatureControlKey("FEATURE_WEBSOCKET", fileName, 1);

                SetBrowserFeatureControlKey("FEATURE_WINDOW_RESTRICTIONS", fileName, 0);

                LocalSettings.Update(v => v.WebBrowserHackV2 = true);
            }
            catch { }
        }

        /// <summary>
        /// Reports API XML parse failures without showing the restart prompt.
        /// </summary>
        private void ApiResponse_XmlError(ApiException ex)
        {
            SubmitException(ex);
        }

        /// <summary>
        /// Copies stored identity values into the static API Settings. It also enables lenient HTTP
        /// header parsing for API requests.
        /// </summary>
        public static void SetupApiValues()
        {
            Settings.AccountID = LocalSettings.Values.AccountId;
            Settings.CachePath = FileCache.AppCacheDirectory;
            Settings.StoreID = ZenbeNia.Properties.Settings.Default.StoreID;
            Settings.MachineName = LocalSettings.Values.PointName;
            Settings.PointId = MachineId.Get().ToString();
            Settings.ProfileAccessKey = LocalSettings.Values.ProfileAccessKey;

            ApiRequest.SetAllowUnsafeHeaderParsing20();
        }

        /// <summary>
        /// Marking the exception handled keeps WPF from terminating. If the user chooses Cancel,
        /// the app keeps running after the error.
        /// </summary>
        private void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            SubmitException(e.Exception);
            e.Handled = true;
            if (MessageBox2.Show("ZenbeNia has encountered an error and must restart.", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Restart();
            }
        }

        /// <summary>
        /// This event cannot stop the process from ending. When ExceptionObject is not an
        /// Exception, the cast yields null and SubmitException returns at once.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            SubmitException(e.ExceptionObject as Exception);
            if (MessageBox2.Show("ZenbeNia has encountered an error and must restart.", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Restart();
            }
        }

        /// <summary>
        /// Builds a text report with the version, account, OS, processor count, directory, memory
        /// and the full exception chain. It URL-encodes the report as a form field, POSTs it with a
        /// 30-second timeout and discards the reply. Every failure is swallowed so that crash
        /// reporting never throws.
        /// </summary>
        private void SubmitException(Exception exception)
        {
            if (exception == null)
            {
                return;
            }

            Log.Crititcal("Unhandled exception", exception);

            // Submit crash report
            try
            {
                string report = string.Empty;
                report += string.Format("ZenbeNia encountered an exception.\r\nAccount: {1}\r\nVersion: {0}\r\n",
                    Assembly.GetEntryAssembly().GetName().Version, LocalSettings.Values.AccountId);
                report += string.Format("OS: {0}\r\n Processor count: {1}\r\nCurrent Directory: {2}\r\nMemory: {3}\r\n\r\n",
                    Environment.OSVersion.VersionString, Environment.ProcessorCount, Environment.CurrentDirectory,
                    Process.GetCurrentProcess().PrivateMemorySize64);
                report += string.Format("Exception:\"{0}\"\r\n", exception.Message);
                report += string.Format("Exception Type:\"{0}\"\r\n", exception.GetType());
                report += string.Format("TargetSite: {0}\r\n", exception.TargetSite);
                report += string.Format("Source: {0}\r\n", exception.Source);
                report += string.Format("Exception stack trace:\r\n----\r\n{0}\r\n----\r\n", exception.StackTrace);

                // GetBaseException returns the innermost exception, or the exception itself when
                // there is no chain.
                Exception baseException = exception.GetBaseException();
                if (baseException != null)
                {
                    report += string.Format("Base Exception: {0}\r\n", baseException.Message);
                    report += string.Format("Base Exception Type:\"{0}\"\r\n", baseException.GetType());
                    report += string.Format("TargetSite: {0}\r\n", baseException.TargetSite);
                    report += string.Format("Source: {0}\r\n", baseException.Source);
                    report += string.Format("Inner exception stack trace:\r\n{0}\r\n----\r\n", baseException.StackTrace);
                }

                Exception innerException;
                // Walks every inner level in turn. When a chain exists, its innermost exception
                // appears both in the Base section above and as the last entry here.
                for (innerException = exception.InnerException; innerException != null; innerException = innerException.InnerException)
                {
                    report += string.Format("Inner Exception: {0}\r\n", innerException.Message);
                    report += string.Format("Inner Exception Type:\"{0}\"\r\n", innerException.GetType());
                    report += string.Format("TargetSite: {0}\r\n", innerException.TargetSite);
                    report += string.Format("Source: {0}\r\n", innerException.Source);
                    report += string.Format("Inner exception stack trace:\r\n{0}\r\n----\r\n", innerException.StackTrace);
                }

                if (string.IsNullOrEmpty(report))
                {
                    return;
                }

                // Pauses in an attached debugger before the report is sent.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }

                var request = (HttpWebRequest)WebRequest.Create("http://crashreports.example/newapi.php?action=crashreport");
                request.AllowWriteStreamBuffering = false;
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 30000;

                string reportData = "&data=" + System.Uri.EscapeDataString(report);
                // ASCII encoding is lossless here because EscapeDataString has already
                // percent-encoded every non-ASCII character.
                byte[] byteArray = new ASCIIEncoding().GetBytes(reportData);
                // ContentLength must be set before the body is written because write buffering is
                // turned off.
                request.ContentLength = byteArray.Length;

                // Write data
                Stream postStream = request.GetRequestStream();
                postStream.Write(byteArray, 0, byteArray.Length);
                postStream.Close();

                // Get response 
                Stream responseStream = request.GetResponse().GetResponseStream();
                // Reads the response to the end only to complete the request; the content is
                // ignored.
                new StreamReader(responseStream).ReadToEnd();
            }
            catch { }
        }

        /// <summary>
        /// Mutex.ReleaseMutex throws ApplicationException when the calling thread does not own the
        /// mutex, which is ignored here. Setting the field to null makes a repeat call do nothing.
        /// </summary>
        public static void ReleaseMutex()
        {
            if (_appMutex != null)
            {
                try
                {
                    _appMutex.ReleaseMutex();
                }
                catch (ApplicationException) { }
                _appMutex.Close();
                _appMutex = null;
            }
        }

        /// <summary>
        /// The new process runs the same single-instance check in its constructor, which is why the
        /// mutex must be freed first. This process then exits with code 0 whether or not the launch
        /// succeeded.
        /// </summary>
        internal static void Restart()
        {
            try
            {
                // Close the mutex, otherwise we get a crash dialog due to it being still open.
                ReleaseMutex();

                Process.Start(Assembly.GetExecutingAssembly().Location);
            }
            catch { }
            Environment.Exit(0);
        }
    }
}
