/*
 * Opening-balance view with an editable starting balance, an event for its changes, and a flag
 * that enables completion.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View {
    public interface IStartCashDrawerBalanceView : IView {
        string StartingBalance { get; set; }
        event EventHandler StartingBalanceChanged;
        bool CompleteEnabled { get; set; }
    }
}
