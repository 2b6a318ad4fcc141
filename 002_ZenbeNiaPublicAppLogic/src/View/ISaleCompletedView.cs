/*
 * Sale-completed view that shows the total and optional change, an editable email with a change
 * event, new-sale and remove-last-payment actions, and an HTML receipt.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View {
    public interface ISaleCompletedView : IView {
        void SetChange(decimal? value);

        void SetTotal(decimal value);

        string Email { get; set; }
        event EventHandler EmailChanged;

        bool NewSaleEnabled { get; set; }
        event EventHandler NewSaleClicked;
        event EventHandler RemoveLastPaymentClicked;

        void DisplayHtmlReceipt(string wrapHtml);
    }
}
