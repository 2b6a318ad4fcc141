/*
 * Declares the kiosk message box: two buttons, a message, and nullable icons and colours, so a
 * caller can leave any of them unset.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Kiosk
{
    public interface IKioskMessageBoxView : IView
    {
        IButton Positive { get; }
        IButton Negative { get; }
        ITextBlock Message { get; }
        ButtonIcon? Icon { get; set; }
        ButtonIcon? NegativeIcon { get; set; }
        ButtonIcon? PositiveIcon { get; set; }
        Colors? NegativeColor { get; set; }
        Colors? PositiveColor { get; set; }
    }
}
