/*
 * Sends sale items to the receipt printer and up to five kitchen printers according to product
 * settings. Each printer's items are split into tickets by the product's kitchen ticket number.
 * When a table print delay is set, table items are held in a per-table queue and printed later.
 * The queue is saved to settings, and each table has a one-shot timer that restarts on every
 * addition. When the timer fires, the queue is replayed through Process as a forced print.
 * Initialize must run first so that a saved queue and its timers come back after a restart.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Printing
{

    internal class KitchenPrinting : IKitchenPrinting, IInitializable
    {
        const string PrintQueueKey = "KitchenPrintQueue";
        const string PrintQueueDelayKey = "KitchenPrintQueueDelay";
        /// <summary>
        /// Maps table id to the items waiting to print. The lists are changed in place and hold
        /// items for every target together.
        /// </summary>
        private readonly ConcurrentDictionary<int, List<SaleItem>> _printQueue = new ConcurrentDictionary<int, List<SaleItem>>();
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly IPrinterManager _printerManager;
        private readonly ITakeAwayQueue _takeAwayQueue;
        private readonly IMessageBox _messageBox;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly ISettings _settings;
        private readonly ISyncService _syncService;
        /// <summary>
        /// Holds at most one one-shot timer per table. It is removed when the table's queue is
        /// flushed.
        /// </summary>
        private readonly ConcurrentDictionary<int, Timer> _tableTimers = new ConcurrentDictionary<int, Timer>();
        /// <summary>
        /// Keeps the context of the most recent queueing per table. It is kept only in memory, not
        /// saved with the queue.
        /// </summary>
        private readonly ConcurrentDictionary<int, (Table Table, Sale Sale, TakeAwayItem TakeAway, EcommerceOrder EcommerceOrder)> _queuedWith = new ConcurrentDictionary<int, (Table, Sale, TakeAwayItem, EcommerceOrder)>();

        public event EventHandler QueueSizeChanged;

        /// <summary>
        /// The delay is in seconds and is kept in settings. The default of 0, or any negative
        /// value, prints table items immediately.
        /// </summary>
        public int TablePrintDelay
        {
            get
            {
                return _settings.GetInt(PrintQueueDelayKey, 0);
            }
            set
            {
                _settings.Save(PrintQueueDelayKey, value);
            }
        }

        public KitchenPrinting(
            ISaleManager saleManager,
            ILookupService lookupService,
            IPrinterManager printerManager,
            ITakeAwayQueue takeAwayQueue,
            IMessageBox messageBox,
            IExtendedSettingsHelper extendedSettingsHelper,
            ISettings settings,
            ISyncService syncService)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
            _printerManager = printerManager;
            _takeAwayQueue = takeAwayQueue;
            _messageBox = messageBox;
            _extendedSettingsHelper = extendedSettingsHelper;
            _settings = settings;
            _syncService = syncService;
        }

        public void Initialize()
        {
            var queue = _settings.GetObject<Dictionary<int, List<SaleItem>>>(PrintQueueKey);
            if (queue != null)
            {
                foreach (var entry in queue)
                {
                    _printQueue[entry.Key] = entry.Value;
                    _tableTimers[entry.Key] = new Timer(ProcessTableQueue, entry.Key, TimeSpan.FromSeconds(TablePrintDelay), Timeout.InfiniteTimeSpan);                    
                }
            }
        }

        public void Process(Table table, Sale sale, SaleItem[] items, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, ILookupService lookupService, bool forcePrintNow = false)
        {
            try
            {
                // An empty item set returns without touching the queue.
                if (!items.Any())
                {
                    return;
                }
                
                // A forced print on a delayed table first takes that table's whole queue. The
                // queued items then go through the per-target filters together with the new ones,
                // and Union drops duplicates.
                if (forcePrintNow && table != null && TablePrintDelay > 0 && _printQueue.TryRemove(table.Id, out var queued))
                {
                    items = items.Union(queued).ToArray();
                    SavePrintQueue();
                }

                // Each target filters independently, so one item can go to several printers. For
                // example, a product flagged both PrintKitchen and KitchenOrderAuxiliary lands in
                // k1Items and k2Items.
                var receiptItems = FilterAndGroup(items, i => Prints(i, p => p.HasSetting(Product.ProductSettings.ReceiptPrintOrder)),lookupService);
                
                var k1Items = FilterAndGroup(items, i => Prints(i, p => p.PrintKitchen),lookupService);
                var k2Items = FilterAndGroup(items, i => Prints(i, p => p.HasSetting(Product.ProductSettings.KitchenOrderAuxiliary)),lookupService);
                var k3Items = FilterAndGroup(items, i => Prints(i, p => p.HasSetting(Product.ProductSettings.KitchenOrderAuxiliary2)),lookupService);
                var k4Items = FilterAndGroup(items, i => Prints(i, p => p.HasSetting(Product.ProductSettings.KitchenOrderAuxiliary3)),lookupService);
                var k5Items = FilterAndGroup(items, i => Prints(i, p => p.HasSetting2(ProductSettings2.KitchenOrderAuxiliary4)),lookupService);

                // Option ids are collected once from all items, treating null SelectedOptions2 as
                // empty and skipping null entries. The resulting options list is shared by every
                // target.
                var optionIds = items.SelectMany(o => o.SelectedOptions2 ?? Array.Empty<SaleItemOption2>()).Where(o => o != null).Select(o => o.OptionId).ToArray();
                var allPrinterModifiers = _lookupService.Options(optionIds).ToArray();

                PrintKitchenItems(table, sale, receiptItems, allPrinterModifiers, takeAway, ecommerceOrder, TargetPrinter.Receipt, forcePrintNow);
                PrintKitchenItems(table, sale, k1Items, allPrinterModifiers, takeAway, ecommerceOrder, TargetPrinter.Kitchen1, forcePrintNow);
                PrintKitchenItems(table, sale, k2Items, allPrinterModifiers, takeAway, ecommerceOrder, TargetPrinter.Kitchen2, forcePrintNow);
                PrintKitchenItems(table, sale, k3Items, allPrinterModifiers, takeAway, ecommerceOrder, TargetPrinter.Kitchen3, forcePrintNow);
                PrintKitchenItems(table, sale, k4Items, allPrinterModifiers, takeAway, ecommerceOrder, TargetPrinter.Kitchen4, forcePrintNow);
                PrintKitchenItems(table, sale, k5Items, allPrinterModifiers, takeAway, ecommerceOrder, TargetPrinter.Kitchen5, forcePrintNow);

                // Every routed item is marked HasPrinted, including items that were only queued
                // for a delayed table and items whose target has no printer.
                foreach (var item in receiptItems.Union(k1Items).Union(k2Items).Union(k3Items).Union(k4Items).Union(k5Items).SelectMany(x=>x))
                {
                    _saleManager.SetItemSetting(item, SaleItemSettings.HasPrinted, true);
                }

                // The take-away update runs in the background without being awaited, and not for
                // e-commerce orders. A failure only shows a message, and the warning says the
                // take-away may re-print.
                if (takeAway != null && takeAway.Sale != null && ecommerceOrder == null)
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            await _takeAwayQueue.UpdateTakeAwayAsync(takeAway.Sale);
                        }
                        catch (Exception ex)
                        {
                            await _messageBox.ShowMessage("Error Updating Take Away", ex.Message + "\r\n\r\nWarning: take away may re-print.");
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so neither callers nor the queue timer see a
                // failure.
                LogManager.Get<KitchenPrintController>().Exception("Process Error", ex);
            }
        }

        public SaleItem[][] FilterAndGroup(SaleItem[] items, Func<SaleItem, bool> filter, ILookupService lookupService)
        {
            // Items with ticket numbers 2, 1 and 2 give [[the item with 1], [both items with 2 in
            // their original order]].
            return items
                .Where(filter)
                .GroupBy(i => GetKitchenTicketNumber(lookupService, i))
                .OrderBy(g=>g.Key)
                .Select(g => g.ToArray())
                .ToArray();            
        }

        public int GetKitchenTicketNumber(ILookupService lookupService, SaleItem i)
        {
            return lookupService.LookupProductSafe(i.ProductId).KitchenTicketNumber;
        }

        /// <summary>
        /// Items already marked HasPrinted are skipped. Because Process marks every item it routes,
        /// only items not yet sent through Process produce tokens.
        /// </summary>
        public void PrintTokens(SaleItem[] items)
        {
            items = items.Where(i => !i.GetSetting(SaleItemSettings.HasPrinted)).ToArray();

            var tokenSettings =
                TokenPrinterHelper.GetTokenPrinterSettings(_extendedSettingsHelper);
            var tokenPrinter = _printerManager.GetPrinterOrNone(TargetPrinter.Token);
            // Nothing prints or gets marked unless token settings, their product id list and a
            // token printer all exist.
            if (tokenSettings != null && tokenSettings.ProductIds != null && tokenPrinter != null)
            {
                var tokenItems = items.Where(i => tokenSettings.ProductIds.Any(pid => pid == i.ProductId)).ToArray();
                if (tokenItems.Any())
                {

                    tokenPrinter.PrintToken(tokenSettings, tokenItems);
                }

                foreach (var item in tokenItems)
                {
                    item.SetSetting(SaleItemSettings.HasPrinted, true);
                }
            }
        }

        public void PrintKitchenItems(
            Table table,
            Sale sale,
            SaleItem[][] items,
            ProductOption2Item[] options,
            TakeAwayItem takeAway,
            EcommerceOrder ecommerceOrder,
            TargetPrinter printerType,
            bool forcePrintNow = false)
        {
            // Each inner array is one ticket-number group. Every group is printed or queued
            // separately.
            if (!items.Any())
            {
                return;
            }

            foreach (var it in items)
            {
                var printItems = it;
                // Sales without a table, or with no delay set, print straight away.
                if (table == null || TablePrintDelay <= 0)
                {
                    PrintKitchenBasedOnSettings(printerType, table, sale, printItems, options, takeAway, ecommerceOrder);
                }
                else
                {
                    if (forcePrintNow && table != null)
                    {
                        // Force print submit: read and clear existing queue and print everything
                        if (_printQueue.TryRemove(table.Id, out var existing))
                        {
                            // The queue was normally emptied earlier in Process, so this merge
                            // covers calls made directly to this method.
                            printItems = printItems.Union(existing).ToArray();
                        }

                        // The pending timer is disposed so the emptied queue is not flushed again.
                        if (_tableTimers.TryRemove(table.Id, out var f))
                        {
                            f.Dispose();
                        }

                        PrintKitchenBasedOnSettings(printerType, table, sale, printItems, options, takeAway, ecommerceOrder);

                        SavePrintQueue();
                    }
                    else
                    {
                        
                        // The queued List is changed in place when one already exists, so it is
                        // shared with the persisted snapshot and with GetQueueSize. An item already
                        // queued for another target is kept once; the timer sorts it to each target.
                        _printQueue.AddOrUpdate(table.Id, _ => new List<SaleItem>(printItems), (_, existingItems) =>
                        {
                            // Except stops the same item from being added twice to the table's
                            // list.
                            existingItems.AddRange(printItems.Except(existingItems));
                            return existingItems;
                        });
                        // Each queueing overwrites the stored context, so the flush uses the
                        // latest table, sale, take-away and order.
                        _queuedWith[table.Id] = (table, sale, takeAway, ecommerceOrder);

                        SavePrintQueue();

                        // Every addition restarts the countdown. With a 30-second delay and
                        // additions at 0 s and 20 s, the queue prints at 50 s.
                        _tableTimers.AddOrUpdate(table.Id, _ => new Timer(ProcessTableQueue, table.Id, TimeSpan.FromSeconds(TablePrintDelay), Timeout.InfiniteTimeSpan), (_, existingTimer) => { existingTimer.Change(TimeSpan.FromSeconds(TablePrintDelay), Timeout.InfiniteTimeSpan); return existingTimer; });
                    }
                }

            }
        }

        private void PrintKitchenBasedOnSettings(TargetPrinter printerType, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder)
        {
            // With this business setting, every item gets its own ticket, so three items give
            // three print calls.
            if (_syncService.BusinessProfile.HasKitchenTicketSetting(KitchenTicketSettings.PrintOrderItemTicketIfPrintingTicketPerItem))
            {
                // If printing per item, we need to print each item individually
                foreach (var item in items)
                {
                    TryPrintKitchen(printerType, table, sale, [item], options, takeAway, ecommerceOrder, () => { });
                }
            }
            else
            {
                TryPrintKitchen(printerType, table, sale, items, options, takeAway, ecommerceOrder, () => { });
            }
        }

        private void TryPrintKitchen(TargetPrinter printerType, Table table, Sale sale, SaleItem[] printItems, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            // A target with no configured printer is skipped silently, and the completion action
            // passed in does nothing.
            var printer = _printerManager.GetPrinterOrNone(printerType);
            if (printer != null)
            {
                printer.PrintKitchen(printerType, table, sale, printItems, options, takeAway, ecommerceOrder, completedAction);
            }
        }

        private void ProcessTableQueue(object state)
        {
            // TryRemove makes sure a queue is flushed only once, even if a forced print takes the
            // same table at the same moment.
            if (state is int tableId && _printQueue.TryRemove(tableId, out var queuedItems))
            {
                // Queued items print as a forced print does, each on its own targets with its
                // options, and with the table, sale, take-away and e-commerce order they were last
                // queued with. After a restart only the items are kept, so a new Table and an
                // empty Sale stand in.
                _queuedWith.TryRemove(tableId, out var queuedWith);
                // forcePrintNow stops the items from being queued again. The queue entry is
                // already gone, so Process finds nothing more to merge.
                Process(queuedWith.Table ?? new Table(tableId), queuedWith.Sale ?? new Sale(), queuedItems.ToArray(), queuedWith.TakeAway, queuedWith.EcommerceOrder, _lookupService, true);

                // Remove timer
                _tableTimers.TryRemove(tableId, out _);

                // Update persisted queue
                SavePrintQueue();

                // Listeners hear about queue changes only after a timer-driven flush.
                QueueSizeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SavePrintQueue()
        {
            // The dictionary is a new snapshot, but the item lists in it are the live queued
            // lists.
            var queueToSave = _printQueue.ToDictionary(entry => entry.Key, entry => entry.Value);
            _settings.SaveObject(PrintQueueKey, queueToSave);
        }

        public bool Prints(SaleItem item, Func<Product, bool> f)
        {
            // LookupProductSafe is used for every filter, so a product that cannot be found is
            // judged by whatever that call returns.
            var p = _lookupService.LookupProductSafe(item.ProductId);
            return f.Invoke(p);
        }

        public int GetQueueSize(Table table)
        {
            // Counts queued items across all targets for the table. A table with nothing queued
            // returns 0.
            if (_printQueue.TryGetValue(table.Id, out var items))
            {
                return items.Count;
            }
            return 0;
        }
    }
}
