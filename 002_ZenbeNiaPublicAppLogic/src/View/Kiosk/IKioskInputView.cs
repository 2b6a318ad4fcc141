/*
 * Describes a kiosk input prompt with one text box and accept and cancel buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Kiosk
{
    public interface IKioskInputView : IView
    {
        IButton Cancel { get; }
        IButton Accept { get; }

        ITextBox Input { get; }
    }
}
