/*
 * Adapts WPF's TabControl and TabItem to the app's ITabs and ITab interfaces. The control forwards
 * every SelectionChanged as both SelectedIndexChanged and SelectedTabChanged. SelectedTab is the
 * selected item when that item implements ITab. Each tab item turns its Icon value into path
 * geometry in IconData whenever Icon changes.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia.Windows.Controls
{
    class ExtendedTabControl : TabControl, ITabs
    {
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedTabChanged;
        /// <summary>
        /// Null when nothing is selected, or when the selected item does not implement ITab, such
        /// as a plain data item.
        /// </summary>
        public ITab SelectedTab => SelectedItem as ITab;

        public static readonly DependencyProperty ContentCoversTabsProperty = DependencyProperty.Register(nameof(ContentCoversTabs), typeof(bool), typeof(ExtendedTabControl), new PropertyMetadata(false));
        public bool ContentCoversTabs
        {
            get => (bool)GetValue(ContentCoversTabsProperty);
            set => SetValue(ContentCoversTabsProperty, value);
        }

        public ExtendedTabControl()
        {
            this.SelectionChanged += ExtendedTabControl_SelectionChanged;
        }

        /// <summary>
        /// SelectionChanged is a bubbling routed event and this handler does not check
        /// e.OriginalSource. As a result, a selection change in a ComboBox or ListBox inside a
        /// tab's content also raises both events.
        /// </summary>
        private void ExtendedTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedTabChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool Enabled { get => IsEnabled; set => IsEnabled = value; }
        /// <summary>
        /// Throws on both get and set; the tab control exposes no text through this interface.
        /// </summary>
        public string Text { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool Visible { get => UiExtensions.GetVisibility(this); set => this.SetVisibility(value); }

        /// <summary>
        /// Implemented explicitly so ITabs gets a read-only index; the value is -1 when no tab is
        /// selected.
        /// </summary>
        int ITabs.SelectedIndex => base.SelectedIndex;
    }
    public class ExtendedTabItem : TabItem, ITab
    {
        public static readonly DependencyProperty IconDataProperty = DependencyProperty.Register("IconData", typeof(StreamGeometry), typeof(ExtendedTabItem), new PropertyMetadata(null));
        /// <summary>
        /// The callback runs only when Icon actually changes. A tab left at the default None never
        /// calls UpdateIcon, so its IconData stays null.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ExtendedButtonIcon), typeof(ExtendedTabItem), new PropertyMetadata(ExtendedButtonIcon.None, (o, args) => { (o as ExtendedTabItem)?.UpdateIcon(); }));
        public StreamGeometry IconData { get => (StreamGeometry)GetValue(IconDataProperty); set => SetValue(IconDataProperty, value); }
        public ExtendedButtonIcon Icon { get => (ExtendedButtonIcon)GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public bool Enabled { get => IsEnabled; set => IsEnabled = value; }
        /// <summary>
        /// The getter throws when Header is null; a header that is not a string returns its
        /// ToString().
        /// </summary>
        public string Text { get => Header.ToString(); set => Header = value; }
        public bool Visible { get => UiExtensions.GetVisibility(this); set => this.SetVisibility(value); }

        /// <summary>
        /// Maps the interface's IsSelected onto TabItem.IsSelected, so setting it to true selects
        /// this tab in its parent control.
        /// </summary>
        bool ITab.IsSelected
        {
            get => IsSelected;
            set => IsSelected = value;
        }

        private void UpdateIcon() => IconData = UiExtensions.ConvertToIconResource(Icon);
    }
}
