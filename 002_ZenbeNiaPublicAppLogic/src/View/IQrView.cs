/*
 * Describes a screen that renders a QR code from a data string, with a label, a busy indicator, a
 * cancel button and a footer button.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IQrView : IView
    {
        ITextBlock Label { get; }

        IProgressBar Busy { get; }

        IButton Cancel { get; }

        IButton Footer { get; }

        void ShowQr(string qrData);
    }
}
