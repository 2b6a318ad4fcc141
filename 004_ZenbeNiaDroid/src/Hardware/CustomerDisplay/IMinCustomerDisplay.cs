/*
 * Customer display for the iMin LCD unit, which shows one label and one value at a time. Each
 * update sends such a pair through an ILcdManager that is created on first use. Total and
 * TotalPaid are sent only when their value changes. Change and the completed-sale total are sent
 * directly. Clearing either of them shows the total again. Item lists and QR codes are ignored.
 * Each LCD call is wrapped so that a failure is logged instead of thrown, and a null manager turns
 * the call into a no-op.
 */
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.UserSession;
using Com.Imin.Image;
using System;
using System.Collections.Generic;
using ZenbeNia.Windows.Views.CustomerDisplay;
using Android.App;
using ZenbeNia.Droid.Hardware.Printing;
using ZenbeNia.Public.Logic;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Droid.Hardware.CustomerDisplay;

class IMinCustomerDisplay : SecondaryCustomerDisplayBase
{
    private readonly ILogger _logger = LogManager.Get<IMinCustomerDisplay>();
    /// <summary>
    /// The last total string set. The setter compares against it to skip repeated LCD writes.
    /// </summary>
    private string _total;
    private string _totalPaid;
    private ILcdManager _instance;

    public override string Name => "iMin";
    public override bool HasConfigController => false;
    /// <summary>
    /// Setting "12.50" twice sends the total to the LCD only the first time.
    /// </summary>
    protected override string Total
    {
        get => _total;
        set
        {
            var changed = _total != value;
            _total = value;
            if (changed)
            {
                ShowTotal();
            }
        }
    }

    /// <summary>
    /// Created on first use from the application context. If creation throws, the error is logged
    /// and null is returned. Because _instance is still null, the next access tries again.
    /// </summary>
    private ILcdManager Instance
    {
        get
        {
            if (_instance == null)
            {
                try
                {
                    _instance = ILcdManager.GetInstance(Android.App.Application.Context);
                }
                catch (Exception e)
                {
                    _logger.Exception("Create Instance", e);
                }
            }
            return _instance;
        }
    }

    public IMinCustomerDisplay(ISaleManager saleManager, IUserSession userSession, ILookupService lookupService)
        : base(saleManager, userSession, lookupService)
    {
    }

    /// <summary>
    /// A plain auto-property: unlike Total and TotalPaid, setting it sends nothing to the LCD.
    /// </summary>
    protected override string ItemTotal { get; set; }
    /// <summary>
    /// Same change check as Total: a new value is sent under the label "Paid", and an equal value
    /// is ignored.
    /// </summary>
    protected override string TotalPaid
    {
        get => _totalPaid;
        set
        {
            var changed = _totalPaid != value;
            _totalPaid = value;
            if (changed)
            {
                ShowTotalPaid();
            }
        }
    }

    public override void Initialize()
    {
        // Base initialization is posted to the current activity's UI thread, so it may complete
        // after this method returns.
        var context = ViewBase.Current as Activity;
        context.RunOnUiThread(base.Initialize);
    }

    private void ShowTotal()
    {
        try
        {
            Instance?.SendLCDDoubleString("Total", Total);
        }
        catch (Exception e)
        {
            _logger.Exception("Update Total", e);
        }
    }


    private void ShowTotalPaid()
    {
        try
        {
            Instance?.SendLCDDoubleString("Paid", TotalPaid);
        }
        catch (Exception e)
        {
            _logger.Exception("Update Paid", e);
        }
    }

    public override void ClearChange()
    {
        // Leaving the change screen shows the current sale total again.
        ShowTotal();
    }

    public override void ClearQr()
    {
    }

    public override void ClearSaleComplete()
    {
        ShowTotal();
    }

    public override bool ConfigIsValid()
    {
        return true;
    }

    public override CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
    {
        throw new System.NotSupportedException();
    }

    public override void ShowChange(decimal change, decimal cashPaid)
    {
        try
        {
            // Only the change is shown, formatted with the decimal Format extension. The cash paid
            // amount is not displayed.
            Instance?.SendLCDDoubleString("Change", change.Format());
        }
        catch (Exception e)
        {
            _logger.Exception("Update Total", e);
        }
    }

    public override void ShowQr(string data, string message)
    {
    }

    public override void ShowSaleComplete(string[] items, string[] payments, decimal total)
    {
        try
        {
            // Items and payments are ignored. Only the total is shown, under the label "Complete".
            Instance?.SendLCDDoubleString("Complete", total.Format());
        }
        catch (Exception e)
        {
            _logger.Exception("Show Complete Total", e);
        }
    }

    protected override void AddItem(CustomerDisplayItemViewModel item)
    {
    }

    protected override void RemoveItem(CustomerDisplayItemViewModel item)
    {
    }

    protected override void ShowItems(List<CustomerDisplayItemViewModel> customerDisplayItemViewModels)
    {
    }

    public override void Deinitialize()
    {
        // Base deinitialization runs first. Both LCD fields are then blanked by sending empty
        // strings.
        base.Deinitialize();
        try
        {
            Instance?.SendLCDDoubleString("", "");
        }
        catch (Exception e)
        {
            _logger.Exception("Deinitialize", e);
        }
    }

    public override void ClearCokeQr()
    {
    }

    public override void ShowCokeQr(string data, string message)
    {
    }
}
