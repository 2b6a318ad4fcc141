/*
 * Payment entry view with an editable amount, an event for its changes, and toggles for the cash
 * and EFTPOS options.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View {
    public interface IPaymentView : IView {
        string Amount { get; set; }
        event EventHandler AmountChanged;

        bool CashEnabled { get; set; }
        bool EftposEnabled { get; set; }
    }
}
