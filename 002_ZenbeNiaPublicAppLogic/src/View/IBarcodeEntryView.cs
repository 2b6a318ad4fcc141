/*
 * Describes a barcode prompt that offers manual entry with an accept button, a camera scan button,
 * a busy indicator and a footer button. The title colour is taken from the Colors enum.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IBarcodeEntryView : IView
    {
        ITextBox ManualBarcode { get; }

        IButton ManualBarcodeAccept { get; }

        IProgressBar Busy { get; }

        IButton Cancel { get; }

        IButton Footer { get; }

        IButton StartCameraScan { get; }

        Colors TitleColor { get; set; }
    }

    /// <summary>
    /// Named colour choices used by TitleColor; Default, Primary and Eftpos sit alongside the plain
    /// colours.
    /// </summary>
    public enum Colors
    {
        Green,
        Red,
        Orange,
        DarkRed,
        Eftpos,
        Default,
        Primary,
        Black,
        White,
        Blue
    }
}
