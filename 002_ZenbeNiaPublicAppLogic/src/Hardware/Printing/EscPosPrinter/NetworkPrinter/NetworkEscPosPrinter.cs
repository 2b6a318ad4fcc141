/*
 * Sends ESC/POS output to a printer over TCP, with per-printer settings kept through a
 * PrinterSettingsHelper of NetworkPrinterPrinterSettings. CreatePrinterDataBuilder builds an
 * EscPosDataBuilder from those settings. The instance Send looks up the address, port and copy
 * count and passes the bytes to the static Send, which connects with a timeout and retries. The
 * static Test method uses the same static Send for unsaved settings; this is how the settings
 * screen's Test button reaches the printer.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Logic.Receipt;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter.NetworkPrinter
{
    public class NetworkEscPosPrinter : EscPosPrinterBase
    {
        private readonly PrinterSettingsHelper<NetworkPrinterPrinterSettings> _settingsHelper;

        public NetworkEscPosPrinter(
            IMessageBox messageBox,
            ISyncService syncService,
            IUserSession userSession,
            IImageCache imageCache,
            ISettings settings,
            IStoreManager storeManager,
            ISystemSettings systemSettings) : base(
            messageBox,
            syncService,
            userSession,
            imageCache,
            storeManager,
            systemSettings,
            "Network ESC/POS")
        {
            _settingsHelper = new PrinterSettingsHelper<NetworkPrinterPrinterSettings>(this, settings);
        }

        public override bool HasConfigController => true;

        public override PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new NetworkPrinterSettingsViewController(viewService, messageBox, _settingsHelper);
        }

        /// <summary>
        /// Helper method to work around connection issues
        /// </summary>
        /// <link>https://docs.microsoft.com/en-us/dotnet/framework/network-programming/how-to-connect-using-a-socket</link>
        /// <see cref="https://stackoverflow.com/questions/32299781/tcpclient-doesnt-connect-in-timeout-and-doesnt-throw-exception-running-under-mo/32343044"/>
        private static void Connect(Socket socket, EndPoint endpoint, TimeSpan timeout)
        {
            // BeginConnect plus a bounded wait gives a connect timeout, and on success EndConnect
            // surfaces any connect error as an exception. On timeout the socket is closed and
            // SocketError.TimedOut (10060) is thrown, which the retry loop in Send treats as a
            // timeout.
            var result = socket.BeginConnect(endpoint, null, null);
            var success = result.AsyncWaitHandle.WaitOne(timeout, true);
            if (success)
            {
                socket.EndConnect(result);
                return;
            }
            socket.Close();
            throw new SocketException((int)SocketError.TimedOut);
        }

        protected override async Task Send(TargetPrinter printer, byte[] bytes)
        {
            // Copies are applied here through DuplicateBytes; the Test path does not pass through
            // this method.
            var settings = _settingsHelper.GetSettings(printer);
            await Send(Logger, settings.IpAddress, settings.Port, DuplicateBytes(bytes, settings.Copies));
        }

        /// <summary>
        /// Sends bytes to the printer
        /// </summary>
        /// <exception cref="SocketException">A socket error occurred</exception>
        /// <exception cref="Exception">IP address is not properly configured.</exception>
        /// <link>https://docs.microsoft.com/en-us/dotnet/api/system.net.sockets.socket</link>
        private static async Task Send(ILogger logger, string ipAddress, int port, byte[] bytes)
        {
            // let's throw exceptions on at least the TCP
            if (string.IsNullOrEmpty(ipAddress))
            {
                throw new Exception("Printer address is not configured");
            }
            if (port == 0)
            {
                throw new Exception("Printer port cannot be 0");
            }
            // A malformed address throws here, before the loop, so it is neither retried nor
            // logged.
            var ip = IPAddress.Parse(ipAddress);
            var remoteEP = new IPEndPoint(ip, port);
            // Each value is the connect timeout in seconds for one attempt, and also the wait
            // after a refused connection; there are at most five attempts. For example, a timeout
            // on the first try waits 500 ms, then tries again with a 3 second timeout.
            var delays = new int[] { 1, 3, 5, 10, 15 };
            foreach (var _d in delays)
            {
                try
                {
                    // A new socket is created per attempt because Connect closes it on timeout;
                    // the socket is IPv4 only.
                    using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                        s.NoDelay = true;
                        Connect(s, remoteEP, TimeSpan.FromSeconds(_d));
                        s.Send(bytes);
                        s.Close();
                        break;
                    }
                }
                catch (SocketException ex)
                {
                    // lastTry compares by value, which works because the delays are distinct. On
                    // the 15 second attempt every socket error is rethrown.
                    var lastTry = _d == delays.Last();
                    // 10060 is a timeout and 10061 a refused connection; both are retried unless
                    // this is the last attempt. Any other socket error is logged and rethrown at
                    // once.
                    if (ex.ErrorCode == 10060 && !lastTry)
                    {
                        logger.Exception($"Network ESC/POS printer connection timed out, waiting {_d}", ex);
                        await Task.Delay(500);
                    }
                    else if (ex.ErrorCode == 10061 && !lastTry)
                    {
                        logger.Exception($"Network ESC/POS printer connection refused, waiting {_d}", ex);
                        await Task.Delay(_d * 1000);
                    }
                    else
                    {
                        logger.Exception($"Network ESC/POS printer socket error {ex.ErrorCode}", ex);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Any non-socket exception is logged and rethrown without a retry.
                    logger.Exception("Network ESC/POS printer connection", ex);
                    throw;
                }
            }
        }

        public override bool CanOpenCashDrawer(TargetPrinter printer)
        {
            var settings = _settingsHelper.GetSettings(printer);
            // Checks only that an address is set; the port is not considered.
            return !string.IsNullOrEmpty(settings.IpAddress);
        }

        protected override IPrinterDataBuilder CreatePrinterDataBuilder(TargetPrinter printer)
        {
            var settings = _settingsHelper.GetSettings(printer);
            return new EscPosDataBuilder(settings.CharacterWidth, settings.TopMargin, settings.BottomMargin, settings.BarcodeType);
        }

        /// <summary>
        /// Mirrors the checks in the static Send: an empty address or a port of 0 makes the
        /// configuration invalid. The port range is checked only on the settings screen.
        /// </summary>
        public override bool ConfigIsValid(TargetPrinter printer)
        {
            var settings = _settingsHelper.GetSettings(printer);
            if (string.IsNullOrEmpty(settings.IpAddress))
            {
                return false;
            }
            if (settings.Port == 0)
            {
                return false;
            }
            return true;
        }

        public static async Task Test(NetworkPrinterPrinterSettings settings)
        {
            // Uses a logger for this type because there is no instance. The BuildTest bytes are
            // sent without DuplicateBytes, so the copies setting is not applied.
            await Send(LogManager.Get<NetworkEscPosPrinter>(), settings.IpAddress, settings.Port, BuildTest(settings.CharacterWidth, settings.TopMargin, settings.BottomMargin, settings.BarcodeType, settings.StartBytes, settings.EndBytes));
        }

        protected override EscPosPrinterSettingsBase GetSettings(TargetPrinter printer)
        {
            return _settingsHelper.GetSettings(printer);
        }
    }
}
