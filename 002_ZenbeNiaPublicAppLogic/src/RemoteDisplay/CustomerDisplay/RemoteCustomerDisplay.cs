/*
 * Drives a networked customer display. A CustomerDisplayFinder supplies the display servers it has
 * found, and a CustomerDisplayClient, created for the address held in
 * RemoteCustomerDisplaySettings, carries sale, change and QR output. Initialize starts the client
 * if an address is stored and ensures discovery runs; a change of address stops both and starts a
 * fresh client. Queued undelivered messages count as an error, which HandleError resolves by
 * switching to a discovered server or asking the user for an address.
 */
using System;
using System.Linq;
using ZenbeNia.CustomerDisplay.Model2.Logic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.RemoteDisplay.Logic.Broadcaster;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.CustomerDisplay
{
    class RemoteCustomerDisplay : ICustomerDisplay, ISelectableHardwareItem
    {
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IMessageBox _messageBox;
        private readonly IViewService _viewService;
        private readonly RemoteCustomerDisplaySettings _settings;
        
        /// <summary>
        /// Discovery runs separately from the client; its Servers list feeds HandleError and the
        /// configuration screen.
        /// </summary>
        private readonly CustomerDisplayFinder _finder = new CustomerDisplayFinder();
        private readonly ILogger _log = LogManager.Get<RemoteCustomerDisplay>();

        /// <summary>
        /// Null whenever no connection is set up; every forwarding member checks for this.
        /// </summary>
        private CustomerDisplayClient _client;
        /// <summary>
        /// StopClient clears this, so Initialize can run again after Deinitialize or an address
        /// change.
        /// </summary>
        private bool _initialized;

        public string DisplayIpAddress => _settings.IpAddress;

        public RemoteCustomerDisplay(ISettings settings, ISaleManager saleManager, IUserSession userSession, 
            ILookupService lookupService, ISyncService syncService, IDeviceInfo deviceInfo, 
            IMessageBox messageBox, IViewService viewService)
        {
            _saleManager = saleManager;
            _userSession = userSession;
            _lookupService = lookupService;
            _syncService = syncService;
            _deviceInfo = deviceInfo;
            _messageBox = messageBox;
            _viewService = viewService;
            _settings = new RemoteCustomerDisplaySettings(settings);

            // Monitor for changes to the bound settings
            _settings.IpAddressChanged += _settings_IpAddressChanged;
        }

        /// <summary>
        /// The settings setter raises this after saving, so RefreshClient reads the new address.
        /// Stopping first makes sure the old client is dropped, because RefreshClient only starts a
        /// client when none exists.
        /// </summary>
        private void _settings_IpAddressChanged(object sender, EventArgs e)
        {
            try
            {
                StopClient();
                RefreshClient();
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to update address", ex);
            }
        }
        
        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _log.Debug("Initializing");

            RefreshClient();
            // StopClient also stops the finder, so discovery is restarted here even when no
            // address is stored and no client starts.
            EnsureFinderRunning();

            _initialized = true;
        }

        /// <summary>
        /// Only two transitions act: a client with a blank address is stopped, and a stored address
        /// with no client starts one. A client already running is left alone.
        /// </summary>
        private void RefreshClient()
        {
            try
            {
                // If no IP address and is started, stop
                if (_client != null && string.IsNullOrEmpty(_settings.IpAddress))
                {
                    StopClient();
                }
                // If has an IP address and no started client, start
                else if (!string.IsNullOrEmpty(_settings.IpAddress) && _client == null)
                {
                    StartClient();
                }
            }
            catch (Exception exception)
            {
                _log.Exception("Failed to update client", exception);
            }
        }
        
        private void StartClient()
        {
            // The finder is restarted here because StopClient stops it along with the client.
            if (!_finder.Started)
            {
                _finder.Start();
            }
            if (_client != null)
            {
                _log.Debug("Client already started");
                return;
            }
            if (string.IsNullOrEmpty(_settings.IpAddress))
            {
                _log.Debug("Tried to start client with empty IP address, exiting.");
                return;
            }
            _client = new CustomerDisplayClient(_saleManager, _userSession, _lookupService, 
                _syncService);
            _client.Start(_settings.IpAddress);
        }

        private void StopClient()
        {
            try
            {
                // Stop is called only on a running client, but the reference is dropped either
                // way.
                if (_client != null && _client.Running)
                {
                    _client.Stop();
                }

                if (_finder.Started)
                {
                    _finder.Stop();
                }
            }
            catch (Exception exception)
            {
                _log.Exception("Failed to stop client", exception);
            }
            finally
            {
                // This runs even if stopping throws, so the next start always builds a new client
                // and Initialize is re-armed.
                _client = null;
                _initialized = false;
            }
        }
        
        /// <summary>
        /// With no client nothing is queued, so QueueCount is 0 and HasError is false.
        /// </summary>
        public int QueueCount => _client?.QueueCount ?? 0;
        public string LastError => _client?.LastError;
        /// <summary>
        /// Rebuilt from the finder on every read, so repeated reads may see different lists.
        /// </summary>
        public CustomerDisplayServerDetails[] Servers => _finder.Servers.Select(CustomerDisplayServerDetails.From).ToArray();
        public string Name => "Remote Display";
        public bool HasConfigController => true;

        public bool HasError => (_client?.QueueCount ?? 0) > 0;

        public void EnsureFinderRunning()
        {
            if (!_finder.Started)
            {
                _finder.Start();
            }
        }

        public CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, 
            IMessageBox messageBox)
        {
            // Need to refresh the list here
            EnsureFinderRunning();

            // The controller gets the server array as it stands now; servers found later appear
            // only in a newly created controller.
            return new RemoteCustomerDisplayConfigureController(_settings, Servers, viewService, messageBox);
        }

        public bool ConfigIsValid()
        {
            return _settings.IsValid;
        }

        /// <summary>
        /// Being async void, exceptions would never reach the caller, so the whole body sits in a
        /// catch that discards them.
        /// </summary>
        public async void HandleError()
        {
            try
            {
                // If da server we're connected to is down, go find a new server
                if (QueueCount > 0 && Servers.Length == 1 && Servers[0].IpAddress != DisplayIpAddress)
                {
                    // This branch needs undelivered messages, exactly one discovered server, and
                    // an address different from the current one. Assigning the setting raises
                    // IpAddressChanged, which restarts the client on the new address.
                    _settings.IpAddress = Servers[0].IpAddress;
                    await _messageBox.ShowMessage("Customer Display Updated",
                        "ZenbeNia has reconnected to the most recent customer display.\r\n\r\n" +
                        "If the customer display isn't working please manually configure the IP address.");
                }
                else if (Servers.Length > 0)
                {
                    // Otherwise, with any server found, the user picks one; the choice goes
                    // through the same setting and so restarts the client.
                    _viewService.ShowSelector("Select Customer Display", Servers.Select(cd =>
                        new ContextMenuItem(cd.IpAddress, () =>
                        {
                            _settings.IpAddress = cd.IpAddress;
                        })), false);
                }
                else
                {
                    // With nothing discovered, the user is asked to check the device, with the
                    // client's last error appended when there is one.
                    var message = "Please check your customer display is switched on, Wifi is connected and the IP address is correct.";
                    if (!string.IsNullOrEmpty(LastError))
                    {
                        message += $"{Environment.NewLine}{Environment.NewLine}Error: {LastError}";
                    }
                    var response = await _messageBox.ShowQuestion("Customer Display Offline", 
                        message,
                        "Update Address", "Ok");
                    // Button1 is the first caption, "Update Address"; the entered text replaces
                    // the stored address.
                    if (response == MessageBoxButton.Button1)
                    {
                        _viewService.ShowTextEntry(new TextEntryFlags
                        {
                            AcceptButtonText = "Update",
                            AllowBlank = false,
                            CanCancel = true,
                            Multiline = false,
                            SelectAll = false,
                            Title = "Enter Customer Display Address",
                            CancelButtonText = "Cancel",
                            Text = DisplayIpAddress ?? string.Empty
                        }, t => _settings.IpAddress = t);
                    }
                }
            }
            catch
            {
                // Left blank intentionally
            }
        }

        /// <summary>
        /// These forward to the client and do nothing when no client exists.
        /// </summary>
        public void ClearChange()
        {
            _client?.ClearChange();
        }

        public void ClearSaleComplete()
        {
            _client?.ClearSaleComplete();
        }

        public void ShowChange(decimal change, decimal cashPaid)
        {
            _client?.ShowChange(change, cashPaid);
        }

        public void ShowSaleComplete(string[] items, string[] payments, decimal total)
        {
            _client?.ShowSaleComplete(items, payments, total);
        }

        public void ClearQr()
        {
            _client?.ClearQr();
        }

        public void ClearCokeQr()
        {
            _client?.ClearCokeQr();
        }

        public void ShowCokeQr(string data, string message)
        {
            _client?.ShowCokeQr(data, message);
        }

        public void ShowQr(string data, string message)
        {
            _client?.ShowQr(data, message);
        }

        /// <summary>
        /// Stops both the client and the finder and re-arms Initialize.
        /// </summary>
        public void Deinitialize()
        {
            // stop the client
            StopClient();
        }
    }
}
