/*
 * Covers kitchen ticket printing. Process takes a table and sale with their items, takeaway and
 * ecommerce context and an ILookupService. FilterAndGroup turns a flat SaleItem array into the
 * SaleItem[][] groups that PrintKitchenItems sends to one TargetPrinter. forcePrintNow defaults to
 * false in both print paths. TablePrintDelay is settable, and GetQueueSize reports a per-table
 * count, with QueueSizeChanged as its event.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;

using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Service;
using System;

namespace ZenbeNia.Public.AppLogic.Printing
{
    public interface IKitchenPrinting : IInitializable
    {
        void Process(Table table, Sale sale, SaleItem[] items, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder,
            ILookupService lookupService, bool forcePrintNow = false);
        void PrintTokens(SaleItem[] items);

        void PrintKitchenItems(Table table, Sale sale, SaleItem[][] items, ProductOption2Item[] options, 
            TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, TargetPrinter printerType, bool forcePrintNow = false);
        bool Prints(SaleItem item, Func<Product, bool> f);
        SaleItem[][] FilterAndGroup(SaleItem[] items, Func<SaleItem, bool> filter, ILookupService lookupService);
        int GetKitchenTicketNumber(ILookupService lookupService, SaleItem i);
        int TablePrintDelay { get; set; }
        event EventHandler QueueSizeChanged;
        int GetQueueSize(Table table);
    }
}
