/*
 * Customer display shown on a second Android screen through a CustomerDisplayView. Initialize
 * creates that view on the UI thread, but only when a secondary display exists and no view is up
 * yet. The other calls forward to the view behind a null check. Calls made before the view exists,
 * or after Deinitialize has dismissed and dropped it, are silently skipped. Total, paid and item
 * totals are still kept in fields when no view exists. The completed sale and the Coke QR calls do
 * nothing here.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.CustomerDisplay;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Windows.Views.CustomerDisplay;
using ISaleManager = ZenbeNia.Public.AppLogic.SaleManager.ISaleManager;

namespace ZenbeNia.Droid.Hardware.CustomerDisplay;

class SecondaryCustomerDisplay : SecondaryCustomerDisplayBase
{
    private readonly ILogger _log = LogManager.Get<SecondaryCustomerDisplay>();
    /// <summary>
    /// Null before Initialize creates the view, when there is no secondary screen, when creation
    /// failed, and after Deinitialize.
    /// </summary>
    private CustomerDisplayView _current;
    private string _total;
    private string _itemTotal;
    private string _totalPaid;

    public SecondaryCustomerDisplay(ISaleManager saleManager, IUserSession userSession, ILookupService lookupService)
        : base(saleManager, userSession, lookupService)
    {
    }

    public override bool HasConfigController => false;

    /// <summary>
    /// There is no change check here. Each set stores the value and redraws it on the view if one
    /// is showing.
    /// </summary>
    protected override string Total
    {
        get => _total;
        set
        {
            _total = value;
            _current?.ShowTotal(value);
        }
    }

    protected override string TotalPaid
    {
        get => _totalPaid;
        set
        {
            _totalPaid = value;
            _current?.ShowTotalPaid(value);
        }
    }

    protected override string ItemTotal
    {
        get => _itemTotal;
        set
        {
            _itemTotal = value;
            _current?.ShowItemTotal(value);
        }
    }

    public override void ClearChange()
    {
    }

    /// <summary>
    /// Method to try and connect to a secondary display.
    ///
    /// If we fail, it is normal as it will create the connection
    /// when we get a secondary display to abstract to.
    /// </summary>
    public override void Initialize()
    {
        // A view already exists, so a repeated call creates no second view and skips base
        // initialization.
        if (_current != null)
        {
            return;
        }

        var display = ViewBase.Current.GetSecondaryDisplay();
        if (display == null)
        {
            return;
        }

        // Creation is posted to the UI thread, so _current may still be null when base.Initialize
        // runs just after. If creation throws, the error is logged and _current stays null.
        ViewBase.Current.RunOnUiThread(() =>
        {
            try
            {
                _current = new CustomerDisplayView(ViewBase.Current, display);
                _current.Show();
            }
            catch (Exception e)
            {
                _log.Exception("Failed to create customer display", e);
            }
        });

        base.Initialize();
    }

    public override void ClearQr()
    {
        _current?.ClearQr();
    }

    public override void ClearCokeQr()
    {
    }

    public override void ClearSaleComplete()
    {
        _current?.ClearSaleComplete();
    }

    public override bool ConfigIsValid()
    {
        return true;
    }

    public override CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
    {
        throw new System.NotSupportedException();
    }

    public override void Deinitialize()
    {
        // Dismisses the view and drops the reference, so a later Initialize builds a new one.
        _current?.Dismiss();
        _current = null;
    }

    public override void ShowChange(decimal change, decimal cashPaid)
    {
        _current?.ShowChange(change, cashPaid);
    }

    public override void ShowQr(string data, string message)
    {
        _current?.ShowQr(data, message);
    }

    public override void ShowCokeQr(string data, string message)
    {
    }

    public override void ShowSaleComplete(string[] items, string[] payments, decimal total)
    {
    }

    protected override void AddItem(CustomerDisplayItemViewModel item)
    {
        _current?.AddItem(item);
    }

    protected override void RemoveItem(CustomerDisplayItemViewModel item)
    {
        _current?.RemoveItem(item);
    }

    protected override void ShowItems(List<CustomerDisplayItemViewModel> items)
    {
        _current?.ShowItems(items);
    }
}
