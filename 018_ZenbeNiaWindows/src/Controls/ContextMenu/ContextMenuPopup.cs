/*
 * Declares a popup subclass that adds no members of its own.
 */
using System.Windows.Controls.Primitives;

namespace ZenbeNia.Windows.Controls.ContextMenu
{
    public class ContextMenuPopup : Popup
    {
    }
}
