/*
 * Adapts ListView to IListView. A right mouse-up builds the same popup menu as ExtendedButton from
 * Menu and shows it centered. Text is read from and written to an optional TextLabel TextBlock.
 * Setting Items first picks a data template for known item types and then assigns ItemsSource.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedListView : ListView, IListView
    {
        public static readonly DependencyProperty TextLabelProperty = DependencyProperty.Register(nameof(TextLabel), typeof(TextBlock), typeof(ExtendedListView));

        public ExtendedListView()
        {
            MouseUp += ExtendedListView_MouseUp;
        }

        private void ExtendedListView_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only the right button opens the menu, and only when Menu has at least one item. Each
            // right-click builds a new popup.
            if (Menu != null && Menu.Length > 0 && e.ChangedButton == MouseButton.Right)
            {
                Popup popup = ExtendedButton.CreateContextMenu(Menu, this);
                popup.IsOpen = true;
                popup.Placement = PlacementMode.Center;
            }
        }

        public void ShowItem(int index)
        {
        }

        /// <summary>
        /// Returns null when no TextLabel is set, and assignments are dropped in that case.
        /// </summary>
        public string Text
        {
            get => TextLabel?.Text;
            set
            {
                if (TextLabel != null)
                    TextLabel.Text = value;
            }
        }

        public bool Visible
        {
            get => base.Visibility == Visibility.Visible;
            set => base.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool Enabled
        {
            get => base.IsEnabled;
            set => base.IsEnabled = value;
        }

        IEnumerable IListView.Items
        {
            get => ItemsSource;
            set
            {
                // The template is chosen before ItemsSource is assigned, so the items are
                // generated with it from the start.
                TryLoadDataTemplate(value);
                ItemsSource = value;
            }
        }

        private void TryLoadDataTemplate(IEnumerable value)
        {
            try
            {
                // Only a List<TakeAwayViewModel> picks the TakeAwayItemTemplate resource; any
                // other collection keeps the current ItemTemplate.
                if (value is List<TakeAwayViewModel>)
                {
                    ItemTemplate = (DataTemplate)Application.Current.Resources["TakeAwayItemTemplate"];
                }
            }
            catch
            {
                // A failed lookup or cast breaks into an attached debugger and is otherwise
                // ignored, and the items are still assigned.
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
        }

        public TextBlock TextLabel
        {
            get => (TextBlock)GetValue(TextLabelProperty);
            set => SetValue(TextLabelProperty, value);
        }

        /// <summary>
        /// Null or empty turns off the right-click menu.
        /// </summary>
        public ContextMenuItem[] Menu { get; set; }
    }
}
