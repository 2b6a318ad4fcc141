using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.Kiosk;

/// <summary>
/// The title line of a kiosk dialog.
/// </summary>
public class KioskDialogHeader : TextBlock
{
    public KioskDialogHeader()
    {
        FontSize = 28;
        FontWeight = FontWeights.Bold;
        Margin = new Thickness(0, 0, 0, 16);
        TextWrapping = TextWrapping.Wrap;
    }
}
