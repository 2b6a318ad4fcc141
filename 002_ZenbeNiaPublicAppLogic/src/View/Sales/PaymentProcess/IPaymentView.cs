/*
 * Declares the payment tender screen. It has an amount box and one button per payment method,
 * including six custom ones. It also has loading bars for account and loyalty, and controls to
 * split by items or people or cancel a split.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface IPaymentView : IView
    {
        ITextBox Amount { get; }
        IButton Cash { get; }
        IButtonContextMenu Eftpos { get; }
        IButton EftposWithCash { get; }
        ISplitButton Account { get; }
        IProgressBar AccountLoading { get; }
        ISplitButton Loyalty { get; }
        IProgressBar LoyaltyLoading { get; }
        IButton Custom1 { get; }
        IButton Custom2 { get; }
        IButton Custom3 { get; }
        IButton Custom4 { get; }
        IButton Custom5 { get; }
        IButton Custom6 { get; }
        IButton Centrapay { get; }
        IButton Bank { get; }
        IButton Cancel { get; }
        IButton ItemSplit { get; }
        IButton PeopleSplit { get; }
        IButton CancelSplit { get; }
        IButton GiftCard { get; }
        ITextBlock SplitMessage { get; }
        event EventHandler F2Pressed;
        event EventHandler EscapePressed;
        /// <summary>
        /// This uses the same decimal and bool tuple as ShowAmountButtons, so a clicked
        /// quick-amount button reports its option in that same shape.
        /// </summary>
        event Action<Tuple<decimal, bool>> AmountClicked;
        void ShowAmountButtons(Tuple<decimal, bool>[] paymentOptions);
        void HideAmountButtons();
    }
}
