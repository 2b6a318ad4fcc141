/*
 * Keeps the list of cash drawers a user can choose from and remembers the chosen one in settings
 * under a fixed key. The constructor registers a do-nothing drawer and a drawer driven through the
 * printer manager, and subclasses add more through Add, which skips duplicates. Selected resolves
 * on first read and then keeps that result. OpenSelectedIfSupported opens the resolved drawer only
 * when it reports that it can open.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CashDrawer
{
    using System.Collections.Generic;
    using System.Linq;
    using Platform;
    using Printing;
    using Settings;

    public abstract class CashDrawerManagerBase : ICashDrawerManager
    {
        const string SelectSettingsKeyName = "CashDrawer";

        readonly ISettings _settings;
        readonly ReceiptPrinterCashDrawer _receiptPrinterCashDrawer;
        ICashDrawer _selected;

        readonly List<ICashDrawer> _cashDrawers = new List<ICashDrawer>();

        protected CashDrawerManagerBase(IPrinterManager printerManager, ISettings settings)
        {
            _settings = settings;
            var noCashDrawer = new NoCashDrawer();
            _receiptPrinterCashDrawer = new ReceiptPrinterCashDrawer(printerManager);

            Add(noCashDrawer);
            Add(_receiptPrinterCashDrawer);
        }

        protected void Add(ICashDrawer cashDrawer)
        {
            if (!_cashDrawers.Contains(cashDrawer))
            {
                _cashDrawers.Add(cashDrawer);
            }
        }

        public ICashDrawer Selected
        {
            get
            {
                // The setting is read only on the first get because the result is cached. A saved
                // name that matches no registered drawer, or no saved name at all, falls back to
                // the receipt printer drawer.
                _selected = _selected ?? _cashDrawers.FirstOrDefault(cd => cd.Name == _settings.GetString(SelectSettingsKeyName)) ?? _receiptPrinterCashDrawer;
                return _selected;
            }
            set
            {
                _selected = value;
                // Only the name is stored, so on a later run the drawer is found again by matching
                // names among the registered drawers.
                _settings.Save(SelectSettingsKeyName, value.Name);
            }
        }

        public IEnumerable<ICashDrawer> Available => _cashDrawers;

        public void OpenSelectedIfSupported()
        {
            var cashDrawer = Selected;
            if (!cashDrawer.CanOpen)
            {
                return;
            }

            cashDrawer.Open();
        }
    }

    /// <summary>
    /// Placeholder named "None" that cannot open and reports a valid config. It has no setup
    /// screen, and asking it for one throws NotSupportedException.
    /// </summary>
    class NoCashDrawer : ICashDrawer
    {
        public string Name => "None";
        public bool CanOpen => false;
        public bool HasConfigController => false;

        public bool ConfigIsValid()
        {
            return true;
        }

        public CashDrawerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            throw new System.NotSupportedException();
        }

        public void Open()
        {
        }
    }
}
