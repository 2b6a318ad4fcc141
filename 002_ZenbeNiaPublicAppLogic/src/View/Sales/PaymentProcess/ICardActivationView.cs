/*
 * Declares the card activation dialog, with a message, a busy indicator, cancel, and primary and
 * secondary action buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface ICardActivationView : IView
    {
        ITextBlock Message { get; }
        IButton Cancel { get; }
        IButton Action { get; }
        IButton SecondaryAction { get; }
        IProgressBar Busy { get; }
    }
}
