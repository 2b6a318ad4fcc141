/*
 * Holds settable delegates for starting and ending a cash drawer; callers assign and invoke them,
 * and both are null until set.
 */
using ZenbeNia.Helpers;
using ZenbeNia.Public.Model.CashDrawer;
using System;

namespace ZenbeNia.Legacy.BusinessLogic.Printing
{
    public static class RawPrintShim
    {
        public static Action<string, decimal> StartCashDrawer { get; set; }
        public static Action<CashDrawerData, string, decimal, ClosingBalanceResult> EndCashDrawer { get; set; }
    }
}
