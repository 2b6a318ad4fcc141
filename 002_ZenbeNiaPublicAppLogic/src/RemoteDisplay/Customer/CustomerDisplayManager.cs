/*
 * Owns one CustomerDisplayClient and a CustomerDisplayFinder, driven by two stored settings: the
 * enabled flag and the display IP address. Initialize loads both once and calls RefreshClient,
 * which stops the client when disabled and starts one when enabled and none exists; SetEnabled and
 * SetDisplayIpAddress save their value and take the same path. StartClient connects to "localhost"
 * when the device has several displays and no address is set, otherwise to the stored address, and
 * starts the finder only in that second case. The finder's servers are exposed as
 * CustomerDisplayServerDetails copies.
 */
using System;
using System.Linq;
using System.Text;
using ZenbeNia.CustomerDisplay.Model2.Logic;
using ZenbeNia.RemoteDisplay.Logic.Broadcaster;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.Customer
{
    class CustomerDisplayManager : ICustomerDisplayManager
    {
        private readonly ISettings _settings;
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IDeviceInfo _deviceInfo;

        private CustomerDisplayClient _client;
        /// <summary>
        /// Set once the first Initialize has run, so later calls do nothing.
        /// </summary>
        private bool _initialized = false;
        private bool _enabled;
        private string _displayAddress;
        private readonly CustomerDisplayFinder _finder = new CustomerDisplayFinder();
        private readonly ILogger _log = LogManager.Get<CustomerDisplayManager>();

        public string DisplayIpAddress => _displayAddress;

        public ICustomerDisplayClient Client => _client;

        public CustomerDisplayManager(ISettings settings, ISaleManager saleManager, IUserSession userSession, ILookupService lookupService, ISyncService syncService, IDeviceInfo deviceInfo)
        {
            _settings = settings;
            _saleManager = saleManager;
            _userSession = userSession;
            _lookupService = lookupService;
            _syncService = syncService;
            _deviceInfo = deviceInfo;
        }

        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _log.Debug("Initializing");
            _enabled = _settings.GetBool("CustomerDisplayEnabled", false);
            _displayAddress = _settings.GetString("CustomerDisplayIpAddress");
            RefreshClient();
            _initialized = true;
        }

        /// <summary>
        /// Saves and refreshes even if the value is unchanged; enabling while a client exists
        /// leaves that client running.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            _enabled = enabled;
            _settings.Save("CustomerDisplayEnabled", _enabled);
            RefreshClient();
        }

        /// <summary>
        /// An unchanged address returns early. Otherwise the old client is stopped first because
        /// RefreshClient starts a client only when none exists, so without the stop the old address
        /// would stay in use.
        /// </summary>
        public void SetDisplayIpAddress(string address)
        {
            if (_displayAddress == address)
            {
                return;
            }
            try
            {
                _displayAddress = address;
                _settings.Save("CustomerDisplayIpAddress", address);
                StopClient();
                RefreshClient();
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to update address", ex);
            }
        }

        private void RefreshClient()
        {
            try
            {
                // Disabled: stop, even when no client exists. Enabled with no client: start.
                // Enabled with a client: nothing.
                if (_enabled == false || _client == null)
                {
                    if (_enabled == false)
                    {
                        StopClient();
                    }
                    else if (_enabled && _client == null)
                    {
                        StartClient();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to update client", ex);
            }
        }

        private void StartClient()
        {
            // Example: a device with a second screen and an empty address connects to localhost
            // and does not start the finder.
            var startLocal = _deviceInfo.HasMultipleDisplays && String.IsNullOrEmpty(_displayAddress);
            if (_finder.Started == false && startLocal == false)
            {
                _finder.Start();
            }
            // The finder check comes before this return, so a call with an existing client can
            // still start the finder.
            if (_client != null)
            {
                return;
            }
            _client = new CustomerDisplayClient(_saleManager, _userSession, _lookupService, _syncService);
            if (startLocal)
            {
                _client.Start("localhost");
            }
            else
            {
                _client.Start(_displayAddress);
            }
        }

        /// <summary>
        /// _client is set to null in finally, so even a failed stop lets the next RefreshClient
        /// create a fresh client.
        /// </summary>
        private void StopClient()
        {
            try
            {
                if (_client != null && _client.Running)
                {
                    _client.Stop();
                }
                if (_finder.Started)
                {
                    _finder.Stop();
                }
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to stop client", ex);
            }
            finally
            {
                _client = null;
            }
        }

        /// <summary>
        /// With no client, QueueCount is 0 and LastError is null.
        /// </summary>
        public int QueueCount => _client?.QueueCount ?? 0;
        public string LastError => _client?.LastError;
        public CustomerDisplayServerDetails[] Servers => _finder.Servers.Select(s => CustomerDisplayServerDetails.From(s)).ToArray();

        public bool IsEnabled()
        {
            return _enabled;
        }

        /// <summary>
        /// Starts the finder whatever the enabled flag; a later StopClient stops it again.
        /// </summary>
        public void EnsureFinderRunning()
        {
            if (_finder.Started == false)
            {
                _finder.Start();
            }
        }

        /// <summary>
        /// True when enabled with no address; unlike StartClient it does not check
        /// HasMultipleDisplays.
        /// </summary>
        public bool IsLocal()
        {
            return IsEnabled() && string.IsNullOrEmpty(_displayAddress);
        }
    }

    public class CustomerDisplayServerDetails
    {
        public string IpAddress { get; set; }
        public Guid DeviceId { get; set; }
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// Copies three fields, so the returned details are independent of the finder's own
        /// entries.
        /// </summary>
        internal static CustomerDisplayServerDetails From(BroadcastServer s)
        {
            return new CustomerDisplayServerDetails { IpAddress = s.IpAddress, DeviceId = s.DeviceId, LastUpdated = s.LastUpdated };
        }
    }
}
