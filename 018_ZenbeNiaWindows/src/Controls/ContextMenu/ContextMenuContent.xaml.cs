/*
 * Declares a user control subclass whose constructor does no work.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.ContextMenu
{
    public class ContextMenuContent : UserControl
    {
        public ContextMenuContent()
        {
        }
    }
}
