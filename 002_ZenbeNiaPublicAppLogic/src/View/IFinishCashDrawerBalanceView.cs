/*
 * Closing-balance view: the user edits ActualCash, which raises ActualCashChanged, while the other
 * figures, the warning flag and the complete button are pushed in as text and flags.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View {
    public interface IFinishCashDrawerBalanceView : IView {
        string ActualCash { get; set; }
        event EventHandler ActualCashChanged;

        bool CompleteEnabled { get; set; }

        string StartingBalance { set; }

        string EftposSales { set; }

        string CashSales { set; }

        string ExpectedCash { set; }

        bool ActualCashWarning { set; }
    }
}
