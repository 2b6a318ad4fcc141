/*
 * Keeps the list of customer displays and tracks which one is in use only through a saved name in
 * settings. The constructor registers a do-nothing display and a remote display built from the
 * sale, session, lookup, sync, device and UI services. Subclasses register more with
 * AddCustomerDisplay, which does not skip duplicates. Selected reads the saved name on every get,
 * and setting it deinitializes the previously resolved display when the choice changes.
 * MigrateCustomerDisplaySettings turns an older enabled flag into a selection.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay
{
    using System.Collections.Generic;
    using System.Linq;
    using RemoteDisplay.CustomerDisplay;
    using SaleManager;
    using Model.Service;
    using Platform;
    using Settings;
    using Sync;
    using UserSession;

    public abstract class CustomerDisplayManagerBase : ICustomerDisplayManager
    {
        protected CustomerDisplayManagerBase(
            ISettings settings,
            ISaleManager saleManager,
            IUserSession userSession,
            ILookupService lookupService,
            ISyncService syncService,
            IDeviceInfo deviceInfo,
            IMessageBox messageBox,
            IViewService viewService)
        {
            _settings = settings;
            _noCustomerDisplay = new NoCustomerDisplay();
            var remoteCustomerDisplay = new RemoteCustomerDisplay(
                    settings, saleManager, userSession, lookupService, syncService, deviceInfo, messageBox, viewService);
            AddCustomerDisplay(_noCustomerDisplay);
            AddCustomerDisplay(remoteCustomerDisplay);
        }

        /// <summary>
        /// Runs only while the old enabled flag is true and then clears it, so it acts once. The
        /// given display is selected only when no IP address was stored; otherwise only the flag is
        /// cleared and the selection is left as it was.
        /// </summary>
        protected void MigrateCustomerDisplaySettings(ICustomerDisplay customerDisplay)
        {
            if (_settings.GetBool("CustomerDisplayEnabled"))
            {
                if (string.IsNullOrEmpty(_settings.GetString("CustomerDisplayIpAddress")))
                {
                    Selected = customerDisplay;
                }

                _settings.Save("CustomerDisplayEnabled", false);
            }
        }

        readonly ISettings _settings;
        ICustomerDisplay _customerDisplay;
        readonly NoCustomerDisplay _noCustomerDisplay;

        readonly List<ICustomerDisplay> _customerDisplays = new List<ICustomerDisplay>();

        public ICustomerDisplay Selected
        {
            get
            {
                // The name is not cached, so a name saved elsewhere under this key takes effect on
                // the next get. An empty or unknown name resolves to the do-nothing display.
                var current = _settings.GetString(selectSettingsKeyName);

                _customerDisplay =
                    _customerDisplays.FirstOrDefault(x => x.Name == current) ??
                    _noCustomerDisplay;

                return _customerDisplay;
            }
            set
            {
                // This field holds whatever the last get resolved, so it is null if Selected was
                // never read. The null-conditional call below handles that case.
                var oldDisplay = _customerDisplay;
                _settings.Save(selectSettingsKeyName, value.Name);

                // Reading Selected here resolves the newly saved name and updates the field. The
                // old display is deinitialized only when the two differ, so reselecting the same
                // display leaves it running. This setter does not initialize the new display.
                if (oldDisplay != Selected)
                {
                    oldDisplay?.Deinitialize();
                }
            }
        }

        /// <summary>
        /// True once any name has been saved, including the do-nothing display's "None". This is
        /// how it differs from IsEnabled, which compares against the do-nothing instance.
        /// </summary>
        public bool HasConfiguredCustomerDisplay => !string.IsNullOrEmpty(_settings.GetString(selectSettingsKeyName));

        public IEnumerable<ICustomerDisplay> Available => _customerDisplays;

        public bool IsEnabled => Selected != _noCustomerDisplay;

        public ICustomerDisplay NoCustomerDisplay => _noCustomerDisplay;

        const string selectSettingsKeyName = "CurrentCustomerDisplay";

        protected void AddCustomerDisplay(ICustomerDisplay customerDisplay)
        {
            _customerDisplays.Add(customerDisplay);
        }
    }

    /// <summary>
    /// Do-nothing display named "None": every show, clear and lifecycle call is empty and it never
    /// reports an error. Asking it for a setup screen throws NotSupportedException.
    /// </summary>
    class NoCustomerDisplay : ICustomerDisplay
    {
        public string Name => "None";
        public bool HasConfigController => false;
        public bool HasError => false;

        public bool ConfigIsValid()
        {
            return true;
        }

        public CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            throw new System.NotSupportedException();
        }

        public void ClearChange()
        {

        }

        public void ClearSaleComplete()
        {

        }

        public void HandleError()
        {

        }

        public void Initialize()
        {

        }

        public void ShowChange(decimal change, decimal cashPaid)
        {

        }

        public void ShowSaleComplete(string[] items, string[] payments, decimal v)
        {

        }

        public void ClearQr()
        {
        }

        public void ShowQr(string data, string message)
        {
        }

        public void Deinitialize()
        {
        }

        public void ClearCokeQr()
        {
        }

        public void ShowCokeQr(string data, string message)
        {
        }
    }
}
