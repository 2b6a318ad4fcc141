/*
 * Shows the order-complete screen: the order number, a countdown button for starting a new order,
 * and automatic printing. On the first show it splits the sale's items into six groups by product
 * print settings and prints each group on its own target printer. It can also send items that fit
 * no group to the first kitchen printer. It then marks every item as printed and saves progress. A
 * receipt prints on every show. NewOrder, wired to the countdown, completes the sale and pops the
 * view.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using ZenbeNia.Public.Model.Settings.Model;
using ZenbeNia.RemoteDisplay;

namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    public class KioskCompleteController : KioskControllerBase<IKioskCompleteView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ISystemSettings _systemSettings;
        private readonly ILookupService _lookupService;
        private readonly IPrinterManager _printerManager;
        private readonly ITakeAwayQueue _takeAwayQueue;
        private readonly IKitchenPrinting _kitchenPrinting;
        /// <summary>
        /// Created in ViewLoaded with NewOrder as its action and KioskSettings.OrderCompleteTimeout
        /// as its timeout; cancelled in both NewOrder and ViewUnloaded.
        /// </summary>
        private ButtonCountdown _newOrderCountdown;
        /// <summary>
        /// Set before HandleKitchenPrint runs, so later calls to ViewDidShow for this controller
        /// skip kitchen printing.
        /// </summary>
        private bool _hasKitchenPrinted;
        /// <summary>
        /// Captured in ViewDidShow; PrintReceipt reads it, so it relies on ViewDidShow having run
        /// first.
        /// </summary>
        private Sale _sale;
        private SaleItem[] _saleKitchenItems;

        /// <summary>
        /// When null or empty, no TakeAwayItem ticket is passed to the kitchen print calls.
        /// </summary>
        public string CustomerName { get; internal set; }

        public KioskCompleteController(
            IViewService viewService, 
            IMessageBox messageBox,
            ISaleManager saleManager,
            ISystemSettings systemSettings,
            IExtendedSettingsHelper extendedSettingsHelper,
            ILookupService lookupService,
            IPrinterManager printerManager,
            ITakeAwayQueue takeAwayQueue,
            IKitchenPrinting kitchenPrinting)
            : base(viewService, messageBox, saleManager, extendedSettingsHelper)
        {
            _saleManager = saleManager;
            _systemSettings = systemSettings;
            _lookupService = lookupService;
            _printerManager = printerManager;
            _takeAwayQueue = takeAwayQueue;
            _kitchenPrinting = kitchenPrinting;
        }

        protected override void ViewLoaded()
        {
            View.PrintReceipt.Text = "Print Receipt";
            View.PrintReceipt.Clicked += (s, e) => PrintReceipt();
            View.PrintReceipt.Visible = false;
            View.NewOrder.Text = "New Order";
            _newOrderCountdown = new ButtonCountdown(View.NewOrder, NewOrder, "New Order", KioskSettings.OrderCompleteTimeout, View, true);
            // Hidden when the sale has no order number; otherwise the text would read "Order #0",
            // because GetValueOrDefault returns 0.
            View.OrderNumber.Visible = _saleManager.Sale.OrderNumber.HasValue;
            View.OrderNumber.Text = "Order #" + _saleManager.Sale.OrderNumber.GetValueOrDefault();
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();

            _sale = _saleManager.Sale;
            _saleKitchenItems = _sale.GetKitchenPrintItems(_lookupService).Where(i => !i.GetSetting(SaleItemSettings.HasPrinted)).ToArray();

            if (!_hasKitchenPrinted)
            {
                _hasKitchenPrinted = true;
                HandleKitchenPrint();
            }
            // Unlike kitchen printing, the receipt prints every time the view is shown.
            PrintReceipt();
        }

        private void HandleKitchenPrint()
        {
            // Reads the sale manager's current sale directly, not the _sale field.
            var sale = _saleManager.Sale;
            var items = sale.Items;

            var ticket = string.IsNullOrEmpty(CustomerName) ? null : new TakeAwayItem { Name = CustomerName };

            // Each FilterAndGroup call picks the items whose product matches one print setting and
            // returns groups of items. These lists feed the receipt printer, the Kitchen1 printer,
            // and auxiliary printers Kitchen2 to Kitchen5, in that order.
            var rpi = _kitchenPrinting.FilterAndGroup(items, i => _kitchenPrinting.Prints(i, p => p.HasSetting(Public.Model.Product.ProductSettings.ReceiptPrintOrder)), _lookupService);
            var kpi1 = _kitchenPrinting.FilterAndGroup(items, i => _kitchenPrinting.Prints(i, p => p.PrintKitchen), _lookupService);
            var kpi2 = _kitchenPrinting.FilterAndGroup(items, i => _kitchenPrinting.Prints(i, p => p.HasSetting(Public.Model.Product.ProductSettings.KitchenOrderAuxiliary)), _lookupService);
            var kpi3 = _kitchenPrinting.FilterAndGroup(items, i => _kitchenPrinting.Prints(i, p => p.HasSetting(Public.Model.Product.ProductSettings.KitchenOrderAuxiliary2)), _lookupService);
            var kpi4 = _kitchenPrinting.FilterAndGroup(items, i => _kitchenPrinting.Prints(i, p => p.HasSetting(Public.Model.Product.ProductSettings.KitchenOrderAuxiliary3)), _lookupService);
            var kpi5 = _kitchenPrinting.FilterAndGroup(items, i => _kitchenPrinting.Prints(i, p => p.HasSetting2(ProductSettings2.KitchenOrderAuxiliary4)), _lookupService);

            // With this flag on, items found in none of the six lists are grouped by kitchen
            // ticket number and appended to kpi1. An item whose product has no print setting
            // therefore still prints on Kitchen1.
            if (KioskSettings.GetSetting(KioskSettingsFlags.PrintNonKitchenItems))
            {
                var assignedItems = rpi.Concat(kpi1).Concat(kpi2).Concat(kpi3).Concat(kpi4).Concat(kpi5)
                    .SelectMany(g => g);

                var unassignedItems = items
                    .Where(i => !assignedItems.Contains(i))
                    .ToArray();

                kpi1 = kpi1
                    .Concat(unassignedItems
                        .GroupBy(i => _kitchenPrinting.GetKitchenTicketNumber(_lookupService, i))
                        .Select(g => g.ToArray()))
                    .ToArray();
            }

            // Collects option ids from every item, treating a null SelectedOptions2 as empty and
            // skipping null entries. It then loads their data in one lookup, which every print
            // call below shares.
            var optionDetails = items
                .SelectMany(o => o.SelectedOptions2 ?? Array.Empty<SaleItemOption2>())
                .Where(o => o != null);

            var optionsData = _lookupService
                .Options(optionDetails.Select(o => o.OptionId).ToArray())
                .ToArray();

            // Receipt

            _kitchenPrinting.PrintKitchenItems(null, sale, rpi, optionsData, ticket, null, TargetPrinter.Receipt, false);
            // Each list goes to its matching target with the same sale, options data and ticket;
            // only the group list and printer change between calls.
            _kitchenPrinting.PrintKitchenItems(null, sale, kpi1, optionsData, ticket, null, TargetPrinter.Kitchen1, false);
            _kitchenPrinting.PrintKitchenItems(null, sale, kpi2, optionsData, ticket, null, TargetPrinter.Kitchen2, false);
            _kitchenPrinting.PrintKitchenItems(null, sale, kpi3, optionsData, ticket, null, TargetPrinter.Kitchen3, false);
            _kitchenPrinting.PrintKitchenItems(null, sale, kpi4, optionsData, ticket, null, TargetPrinter.Kitchen4, false);
            _kitchenPrinting.PrintKitchenItems(null, sale, kpi5, optionsData, ticket, null, TargetPrinter.Kitchen5, false);

            // Marks every item in the sale as printed, including items in no group when
            // PrintNonKitchenItems is off. SaveProgress then persists these flags.
            foreach (var item in items)
            {
                _saleManager.SetItemSetting(item, SaleItemSettings.HasPrinted, true);
            }

            _saleManager.SaveProgress();
        }

        /// <summary>
        /// Stops the countdown before completing the sale and leaving this screen.
        /// </summary>
        private void NewOrder()
        {
            _newOrderCountdown.Cancel(true);

            _saleManager.Complete();

            PopViewController();
        }

        public override void ViewUnloaded()
        {
            base.ViewUnloaded();

            _newOrderCountdown.Cancel(true);
        }

        /// <summary>
        /// Hides the button, then prints through GetPrinterOrNone for the receipt target using
        /// _sale. Loyalty is calculated only when SaleCalculator.IsPaid reports the sale as paid,
        /// and the completion callback does nothing.
        /// </summary>
        private void PrintReceipt()
        {
            View.PrintReceipt.Visible = false;

            _printerManager.GetPrinterOrNone(TargetPrinter.Receipt)
                .PrintReceipt(TargetPrinter.Receipt, _sale, () => { }, customerBalancesCurrent: false, calculateLoyalty: SaleCalculator.IsPaid(_sale));
        }
    }
}
