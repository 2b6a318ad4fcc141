/*
 * Thin control types for dialog boxes: a Border, a scroll viewer subclass with nothing added, and
 * a text block that starts with the placeholder text "Title".
 */
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.Dialog
{
    public class DialogBoxScrollContainer : Border
    {
        public DialogBoxScrollContainer()
        {
        }
    }

    public class DialogBoxScrollViewer : ExtendedScrollViewer
    {
        public DialogBoxScrollViewer()
        {
        }
    }

    public class DialogBoxTitle : ExtendedTextBlock
    {
        public DialogBoxTitle()
        {
            this.Text = "Title";
        }
    }
}
