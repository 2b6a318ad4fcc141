/*
 * Lets the user choose which kitchen-printable items of a sale to send to the kitchen, or sends
 * them without a dialog. The static ShowOrAutoPrint picks the path from the KitchenPrintDialog
 * setting. When it pushes the controller, it sets the overrides and the Complete callback in the
 * initializer, and ViewLoaded and the print buttons read them later. TableOverride and
 * SaleOverride fall back to the sale manager's table and sale. Each print ends by popping the view
 * and invoking Complete, and progress is saved only when there is no ecommerce order.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.Printing;
using ModelTable = ZenbeNia.Public.Model.Table;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
  public class KitchenPrintController : ViewControllerBase<IKitchenPrintView>
  {
    private readonly ISaleManager _saleManager;
    private readonly IKitchenPrinting _kitchenPrinting;
    private readonly ITableManager _tableManager;
    private readonly ILookupService _lookupService;
    /// <summary>
    /// Built from the functional sale when the view loads, so the list reflects SaleOverride
    /// when it is set.
    /// </summary>
    private KitchenPrintItemViewModel[] _printItems;

    /// <summary>
    /// Invoked after printing, or at once when nothing is printable; the Back button does not
    /// invoke it.
    /// </summary>
    public Action Complete { get; private set; }

    public ModelTable TableOverride { get; private set; }
    public Sale SaleOverride { get; private set; }
    public EcommerceOrder EcommerceOrder { get; private set; }
    public TakeAwayItem TakeAway { get; private set; }

    private ModelTable FunctionalTable
    {
      get
      {
        return TableOverride ?? _saleManager.Table;
      }
    }
    private Sale FunctionalSale
    {
      get
      {
        return SaleOverride ?? _saleManager.Sale;
      }
    }

    public KitchenPrintController(
      ISaleManager saleManager, 
      ILookupService lookupService, 
      IViewService viewService, 
      IMessageBox messageBox, 
      IPrinterManager printerManager, 
      ITakeAwayQueue takeAwayQueue, 
      IExtendedSettingsHelper extendedSettingsHelper,
      IKitchenPrinting kitchenPrinting,
      ITableManager tableManager)
      : base(viewService, messageBox)
    {
      _saleManager = saleManager;
      _kitchenPrinting = kitchenPrinting;
      _tableManager = tableManager;
      _lookupService = lookupService;
    }

    protected override void ViewLoaded()
    {
      View.Title = "Kitchen Print";

      _printItems = KitchenPrintHelpers
        .GetKitchenPrintItems(FunctionalSale, _lookupService)
        .Select(p => new KitchenPrintItemViewModel(p, _lookupService))
        .ToArray();

      // With no printable items, the view closes and Complete runs before any button handler or
      // queue subscription is set up.
      if (_printItems.Length == 0)
      {
        PopViewController();
        Complete?.Invoke();
        return;
      }

      View.Print.Clicked += (s, e) => Print(true);
      View.PrintDelayed.Clicked += (s, e) => Print(false);
      View.Back.Clicked += Back_Clicked;

      View.ShowItems(_printItems);
      // Stays subscribed for the life of the view so the button labels follow the table's
      // delayed-print queue, and is removed in ViewUnloaded.
      _kitchenPrinting.QueueSizeChanged += _kitchenPrinting_QueueSizeChanged;
      RefreshAcceptButtons();
    }

    private void Back_Clicked(object sender, EventArgs e)
    {
      // An override table that differs from the sale manager's is unlocked before leaving, and
      // PopViewController is handed to RunAsyncUiTask instead of being called here.
      if (TableOverride != null && _saleManager.Table != TableOverride)
      {
        RunAsyncUiTask(() => _tableManager.UnLockAsync(TableOverride), "Unlocking Table", "Failed To Unlock Table", null, new Action(PopViewController), true);
      }
      else
      {
        PopViewController();
      }
    }

    public override void ViewUnloaded()
    {
      _kitchenPrinting.QueueSizeChanged -= _kitchenPrinting_QueueSizeChanged;

      base.ViewUnloaded();
    }

    private void _kitchenPrinting_QueueSizeChanged(object sender, EventArgs e)
    {
      UpdateUi(() => RefreshAcceptButtons());
    }

    private void RefreshAcceptButtons()
    {
      // Delayed printing applies only when there is a table and the delay is positive. For
      // example, a delay of 0 shows a plain Print button and hides Print - Delayed, while a
      // positive delay with 2 items queued for the table shows Print - All Now.
      bool tableMode = FunctionalTable != null && _kitchenPrinting.TablePrintDelay > 0;
      bool tableQueue = tableMode && _kitchenPrinting.GetQueueSize(FunctionalTable) > 0;

      View.PrintDelayed.Text = "Print - Delayed";
      View.PrintDelayed.Visible = tableMode;

      if (tableQueue)
      {
        View.Print.Text = "Print - All Now";
      }
      else if (tableMode)
      {
        View.Print.Text = "Print Now";
      }
      else
      {
        View.Print.Text = "Print";
      }
    }

    private void Print(bool forcePrintNow)
    {
      // Only checked items are sent; with none checked nothing is processed, but the view still
      // closes and Complete still runs.
      var selected = _printItems
        .Where(p => p.Checked)
        .Select(p => p.Item)
        .ToArray();

      if (selected.Length > 0)
      {
        _kitchenPrinting.Process(FunctionalTable, FunctionalSale, selected, TakeAway, EcommerceOrder, _lookupService, forcePrintNow);

        if (EcommerceOrder == null)
        {
          _saleManager.SaveProgress();
        }
      }

      PopViewController();
      Complete?.Invoke();
    }

    internal static void ShowOrAutoPrint(IViewService viewService, ISystemSettings systemSettings, ISaleManager saleManager, ILookupService lookupService, IKitchenPrinting kitchenPrinting, Action complete, ModelTable tableOverride = null, TakeAwayItem takeAway = null, EcommerceOrder ecommerceOrder = null, Sale saleOverride = null)
    {
      // Tokens print from saleOverride's items if given, else the current sale's.
      kitchenPrinting.PrintTokens((saleOverride ?? saleManager.Sale).Items);

      // Tokens have already printed at this point, so a sale with no kitchen items still produces
      // them before Complete runs.
      if (KitchenPrintHelpers.HasKitchenPrintItems(saleOverride ?? saleManager.Sale, lookupService) == false)
      {
        complete();
        return;
      }

      if (systemSettings.Values.KitchenPrintDialog)
      {
        // The fields are set in the initializer, before ViewLoaded reads them. The dialog builds
        // its list from GetKitchenPrintItems without the HasPrinted filter used on the automatic
        // path below.
        viewService.PushViewController<KitchenPrintController>((vc) =>
        {
          vc.Complete = complete;
          vc.TableOverride = tableOverride;
          vc.SaleOverride = saleOverride;
          vc.EcommerceOrder = ecommerceOrder;
          vc.TakeAway = takeAway;
        }, true);
      }
      else
      {
        var sale = saleOverride ?? saleManager.Sale;

        // Without a dialog, every kitchen item not yet marked HasPrinted is sent, with
        // forcePrintNow false, as with the Delayed button.
        kitchenPrinting.Process(tableOverride ?? saleManager.Table, sale, KitchenPrintHelpers.GetKitchenPrintItems(sale, lookupService).Where(i => i.GetSetting(SaleItemSettings.HasPrinted) == false).ToArray(), takeAway, ecommerceOrder, lookupService, false);

        if (ecommerceOrder == null)
        {
          saleManager.SaveProgress();
        }

        complete();
      }
    }

    /// <summary>
    /// Follows the same automatic path as ShowOrAutoPrint without a dialog, but takes the sale and
    /// table directly, with no fallback to the sale manager's and no token printing.
    /// </summary>
    internal static void AutoPrint(IKitchenPrinting kitchenPrinting, ISaleManager saleManager, ILookupService lookupService, Action complete, Sale sale, ModelTable table, TakeAwayItem takeAway = null, EcommerceOrder ecommerceOrder = null)
    {
      if (KitchenPrintHelpers.HasKitchenPrintItems(sale, lookupService) == false)
      {
        complete();
      }
      else
      {
        kitchenPrinting.Process(table, sale, KitchenPrintHelpers.GetKitchenPrintItems(sale, lookupService).Where(i => i.GetSetting(SaleItemSettings.HasPrinted) == false).ToArray(), takeAway, ecommerceOrder, lookupService, false);

        if (ecommerceOrder == null)
        {
          saleManager.SaveProgress();
        }

        complete();
      }
    }
  }
}
