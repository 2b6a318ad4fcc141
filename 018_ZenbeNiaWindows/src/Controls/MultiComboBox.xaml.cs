/*
 * Implements IMultiComboBox with plain auto-properties for items, selection, text and the enabled
 * and visible flags. Setting them only stores the values; nothing in this class passes them to the
 * elements created from the XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using Binding = System.Windows.Data.Binding;
using UserControl = System.Windows.Controls.UserControl;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for MultiComboBox.xaml
    /// </summary>
    public partial class MultiComboBox : IMultiComboBox
    {
        public MultiComboBox()
        {
            InitializeComponent();
        }

        public object[] Items { get; set; }

        public object[] SelectedItems { get; set; }

        public bool NoSelectionValid { get; set; }

        public bool Enabled { get; set; }

        public event EventHandler SelectedItemsChanged;

        public string Text { get; set; }

        public bool Visible { get; set; }
    }
}
