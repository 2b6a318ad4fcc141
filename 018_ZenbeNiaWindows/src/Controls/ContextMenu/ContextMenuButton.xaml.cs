/*
 * Adds a boolean HasBorder dependency property to a button subclass, and the property wrapper only
 * reads and writes the registered value.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.ContextMenu
{
    public class ContextMenuButton: ExtendedButton
    {
        public bool HasBorder
        {
            get => (bool) GetValue(HasBorderProperty);
            set => SetValue(HasBorderProperty, value);
        }

        /// <summary>
        /// The default is true, so HasBorder reads true until something sets it.
        /// </summary>
        public static readonly DependencyProperty HasBorderProperty =
            DependencyProperty.Register("HasBorder", typeof(bool), typeof(ContextMenuButton), 
                new PropertyMetadata(true));
    }
}
