/*
 * TextBlock subclass that adds no behaviour, giving dialog header text its own type.
 */
using System.Windows.Controls;

namespace ZenbeNia.Controls.General.Dialog;

public class DialogHeaderText: TextBlock
{
    public DialogHeaderText()
    {
    }
}
