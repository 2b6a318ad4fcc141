/*
 * Picks the sale items whose products are marked for kitchen printing, and maps a kitchen printer
 * target to its configured name.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class KitchenPrintHelpers
    {
        private static bool KitchenPrints(ILookupService lookupService, SaleItem i)
        {
            // An item whose product the lookup cannot find counts as not kitchen printing.
            return lookupService.LookupProductSafe(i.ProductId)?.KitchenPrints() ?? false;
        }

        public static IEnumerable<SaleItem> GetKitchenPrintItems(this Sale sale, ILookupService lookupService)
        {
            // Null Items acts as an empty list; the filter is lazy, so the lookups run again each
            // time the result is enumerated.
            return (sale.Items ?? []).Where(i => KitchenPrints(lookupService, i));
        }

        public static bool HasKitchenPrintItems(this Sale sale, ILookupService lookupService)
        {
            return sale.GetKitchenPrintItems(lookupService).Any();
        }

        public static string GetKitchenPrinterName(this KitchenPrinterNames names, TargetPrinter printer)
        {
            switch (printer)
            {
                case TargetPrinter.Kitchen1: return names?.KitchenPrinter1;
                case TargetPrinter.Kitchen2: return names?.KitchenPrinter2;
                case TargetPrinter.Kitchen3: return names?.KitchenPrinter3;
                case TargetPrinter.Kitchen4: return names?.KitchenPrinter4;
                case TargetPrinter.Kitchen5: return names?.KitchenPrinter5;
                // Targets other than Kitchen1 to Kitchen5 give an empty string, while null names
                // give null for those five.
                default: return "";
            }
        }
    }
}
