/*
 * A WPF button that sends each click either to a context menu or to a Clicked event, and exposes
 * icon, styling and menu state as dependency properties for its template. A click goes from
 * base.Click to ExtendedButton_Click. When ContextMenu has items, the click opens either a
 * full-screen selector through IViewService or a popup built by CreateContextMenu. Otherwise it
 * goes to RaiseClicked, which drops repeats within 500 ms and then notifies Clicked and the bound
 * click function. Three fields are shared across clicks: _contextMenu marks an open popup,
 * _contextCloseTime blocks reopening just after a close, and _lastClickTime drives double-click
 * suppression. ExtendedListView also reuses CreateContextMenu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Windows.Controls.ContextMenu;
using TextBlock = System.Windows.Controls.TextBlock;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedButton : Button, IButtonContextMenu
    {
        /// <summary>
        /// Starting at MinValue means the first menu click is never taken for a click-away.
        /// </summary>
        private DateTime _contextCloseTime = DateTime.MinValue;
        /// <summary>
        /// Only accepted clicks update this. Because it starts at construction time, a click in the
        /// first 500 ms after the button is created is also dropped.
        /// </summary>
        private DateTime _lastClickTime = DateTime.Now;
        /// <summary>
        /// The factory is called on every click, so the handler it returns is looked up at click
        /// time rather than when BindClickTo is called.
        /// </summary>
        private Func<EventHandler> _clickFunction;
        /// <summary>
        /// Non-null only while a popup is open. The Closed handler clears it, which lets the next
        /// click build a new popup.
        /// </summary>
        private Popup _contextMenu;
        private string _text;

        protected static ILogger Logger = LogManager.Get<ExtendedButton>();

        public static readonly DependencyProperty CloseMenuTargetProperty = DependencyProperty.Register(nameof(CloseMenuTarget), typeof(ToggleButton),
            typeof(ExtendedButton), new PropertyMetadata(null));

        public static readonly DependencyProperty IconDataProperty = DependencyProperty.Register(nameof(IconData), typeof(StreamGeometry),
            typeof(ExtendedButton), new PropertyMetadata(null));

        /// <summary>
        /// The change callback rebuilds IconData from the enum, so templates can bind either Icon
        /// or IconData.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(ExtendedButtonIcon?), typeof(ExtendedButton),
            new PropertyMetadata(ExtendedButtonIcon.None, (o, args) => { (o as ExtendedButton)?.UpdateIcon(); }));

        public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(nameof(IconSize), typeof(double),
            typeof(ExtendedButton), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IconMarginProperty = DependencyProperty.Register(nameof(IconMargin), typeof(Thickness), typeof(ExtendedButton),
            new PropertyMetadata(new Thickness(0.0)));

        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(ExtendedButton));

        public static readonly DependencyProperty DisabledBrushProperty = DependencyProperty.Register(nameof(DisabledBrush), typeof(Brush),
            typeof(ExtendedButton), new PropertyMetadata(null));

        public bool DoubleClickPrevention { get; set; } = true;

        public static readonly DependencyProperty IsContextMenuOpenProperty = DependencyProperty.Register(nameof(IsContextMenuOpen), typeof(bool),
            typeof(ExtendedButton), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowContextMenuAsFullScreenProperty = DependencyProperty.Register(nameof(ShowContextMenuAsFullScreen), typeof(bool),
            typeof(ExtendedButton), new PropertyMetadata(false));

        public static readonly DependencyProperty ContentVisibilityProperty = DependencyProperty.Register(nameof(ContentVisibility), typeof(Visibility),
            typeof(ExtendedButton), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Visible = false applies this value. The default Collapsed frees the layout space; Hidden
        /// would keep it.
        /// </summary>
        public static readonly DependencyProperty InvisibleVisibilityProperty = DependencyProperty.Register(nameof(InvisibleVisibility), typeof(Visibility),
            typeof(ExtendedButton), new PropertyMetadata(Visibility.Collapsed));

        public Visibility InvisibleVisibility
        {
            get => (Visibility)GetValue(InvisibleVisibilityProperty);
            set => SetValue(InvisibleVisibilityProperty, value);
        }

        public ToggleButton CloseMenuTarget
        {
            get => (ToggleButton)GetValue(CloseMenuTargetProperty);
            set => SetValue(CloseMenuTargetProperty, value);
        }

        public StreamGeometry IconData
        {
            get => (StreamGeometry)GetValue(IconDataProperty);
            set => SetValue(IconDataProperty, value);
        }

        public ExtendedButtonIcon? Icon
        {
            get => (ExtendedButtonIcon?)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public Thickness IconMargin
        {
            get => (Thickness)GetValue(IconMarginProperty);
            set => SetValue(IconMarginProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public bool IsContextMenuOpen
        {
            get => (bool)GetValue(IsContextMenuOpenProperty);
            set => SetValue(IsContextMenuOpenProperty, value);
        }

        public Brush DisabledBrush
        {
            get => (Brush)GetValue(DisabledBrushProperty);
            set => SetValue(DisabledBrushProperty, value);
        }

        public bool ShowContextMenuAsFullScreen
        {
            get => (bool)GetValue(ShowContextMenuAsFullScreenProperty);
            set => SetValue(ShowContextMenuAsFullScreenProperty, value);
        }

        public Visibility ContentVisibility
        {
            get => (Visibility)GetValue(ContentVisibilityProperty);
            set => SetValue(ContentVisibilityProperty, value);
        }

        [Obsolete("This doesn't implement double click prevention, use Clicked instead")]
        public new event RoutedEventHandler Click;

        public event EventHandler Clicked;

        public event EventHandler EnabledChanged;

        public event EventHandler VisibleChanged;

        public ExtendedButton()
        {
            Focusable = false;
            base.Click += ExtendedButton_Click;
            // With AllowClicked a tap clicks, and the menu opens on a right click (a long press on touch).
            MouseRightButtonUp += (s, e) => { if (AllowClicked && ContextMenu?.Any() == true) ExtendedButton_Click(s, e); };
        }

        public string ContextMenuTitle { get; set; }

        private void ExtendedButton_Click(object sender, RoutedEventArgs e)
        {
            Logger.Debug("Clicked button {0} - {1}", Name ?? "Unnamed", Content ?? "Empty");
            try
            {
                //own context menu
                if (ContextMenu != null && ContextMenu.Count() > 0 && (!AllowClicked || e is System.Windows.Input.MouseButtonEventArgs))
                {
                    //prevent context menu from becoming visible in the moment user clicks it away
                    if ((DateTime.Now - _contextCloseTime) < TimeSpan.FromMilliseconds(200))
                        return;

                    //full screen context menu
                    if (ShowContextMenuAsFullScreen)
                    {
                        // The title falls back to Text when ContextMenuTitle is null or empty.
                        if (CloseMenuTarget != null)
                            CloseMenuTarget.IsChecked = false;
                        IoC.Resolve<Public.AppLogic.Platform.IViewService>().ShowSelector(string.IsNullOrEmpty(ContextMenuTitle) ? Text : ContextMenuTitle, ContextMenu, true);
                        return;
                    }

                    //popup context menu
                    if (_contextMenu != null)
                        return;

                    _contextMenu = CreateContextMenu(ContextMenu, this);
                    // This handler resets everything set on open: the close time for the 200 ms
                    // guard, IsContextMenuOpen, the toggle target and the popup reference.
                    _contextMenu.Closed += (s, a) =>
                    {
                        _contextCloseTime = DateTime.Now;
                        IsContextMenuOpen = false;
                        if (CloseMenuTarget != null)
                            CloseMenuTarget.IsChecked = false;
                        _contextMenu = null;
                    };
                    _contextMenu.IsOpen = true;
                    IsContextMenuOpen = true;
                }
                else
                {
                    RaiseClicked();
                }
            }
            catch (Exception ex)
            {
                Logger.Exception("Button Click Error", ex);
            }
        }

        private void RaiseClicked()
        {
            // Example: clicks at 0 ms and 300 ms from the last accepted click fire once. A third
            // click at 600 ms fires again, because the ignored click did not move _lastClickTime.
            if (DoubleClickPrevention && DateTime.Now - _lastClickTime < TimeSpan.FromMilliseconds(500))
            {
                Logger.Debug("Ignoring double click");
                return;
            }

            _lastClickTime = DateTime.Now;
            // Clicked handlers run first, then the bound function's handler, and only then is
            // CloseMenuTarget unchecked.
            Clicked?.Invoke(this, new EventArgs());
            _clickFunction?.Invoke()?.Invoke(this, new EventArgs());
            if (CloseMenuTarget != null)
                CloseMenuTarget.IsChecked = false;
        }

        private void UpdateIcon()
        {
            // A null Icon clears the geometry; ExtendedButtonIcon.None still goes through
            // ConvertToIconResource.
            if (!Icon.HasValue)
            {
                IconData = null;
                return;
            }

            IconData = Icon.Value.ConvertToIconResource();
        }

        /// <summary>
        /// Replaces any earlier binding; passing null removes it.
        /// </summary>
        public void BindClickTo(Func<EventHandler> func)
        {
            _clickFunction = func;
        }

        #region ContextMenu

        /// <summary>
        /// Builds one ContextMenuButton per item, stacked vertically inside a ContextMenuContent,
        /// placed against the given element and at least as wide as it. The popup is returned
        /// closed, so the caller sets IsOpen.
        /// </summary>
        internal static Popup CreateContextMenu(IEnumerable<ContextMenuItem> contextMenu, FrameworkElement placementTarget)
        {
            var popup = new ContextMenuPopup();
            var popupContainer = new ContextMenuContent();

            var stackPanel = new StackPanel();

            // Materialized once so that Count and indexing do not re-enumerate the source.
            List<ContextMenuItem> items = contextMenu.ToList();
            for (var i = 0; i < items.Count; i++)
            {
                ContextMenuItem menuItem = items[i];

                var btn = new ContextMenuButton();
                btn.Content = menuItem.Label;
                btn.Icon = menuItem.Icon.ConvertToIcon().GetValueOrDefault();
                // Example: one item gets no border, two items border only the first, and four
                // items border the first three. The last item never has one.
                btn.HasBorder = (items.Count == 2 && i == 0) || (items.Count > 2 && i < items.Count - 1);

                btn.Clicked += (s, e) =>
                {
                    try
                    {
                        // The popup closes only after the action returns normally. If the action
                        // throws, the error is logged and the popup stays open.
                        menuItem.Action?.Invoke();
                        popup.IsOpen = false;
                    }
                    catch (Exception ex)
                    {
                        Logger.Exception("Popup Button Click Error", ex);
                    }
                };

                stackPanel.Children.Add(btn);
            }

            popupContainer.Content = stackPanel;
            popup.Child = popupContainer;
            popup.PlacementTarget = placementTarget;
            // ActualWidth is zero before the target has been laid out, which leaves no minimum.
            popup.MinWidth = placementTarget.ActualWidth;

            return popup;
        }

        #endregion ContextMenu

        #region IButtonFunctions

        /// <summary>
        /// An existing TextBlock content keeps its element and only its Text changes. Any other
        /// content is replaced by the string. Setting the same value does nothing.
        /// </summary>
        public virtual string Text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value;
                if (base.Content is TextBlock textBlock)
                {
                    textBlock.Text = _text;
                    return;
                }
                base.Content = _text;
            }
        }

        public bool Visible
        {
            get => base.Visibility == Visibility.Visible;
            set => SetVisibile(value);
        }

        /// <summary>
        /// Visible reads true only for Visibility.Visible. VisibleChanged fires only when the
        /// visibility actually changes.
        /// </summary>
        private void SetVisibile(bool value)
        {
            var newVisibility = value ? Visibility.Visible : InvisibleVisibility;

            if (newVisibility == base.Visibility)
                return;

            base.Visibility = newVisibility;
            VisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// EnabledChanged fires only on a real change, so assigning the current value raises
        /// nothing.
        /// </summary>
        public bool Enabled
        {
            get => base.IsEnabled;
            set
            {
                if (base.IsEnabled == value)
                    return;
                base.IsEnabled = value;
                EnabledChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// OnClick raises base Click, so a programmatic click goes through the same menu and
        /// double-click checks as a user click.
        /// </summary>
        public void DoClick()
        {
            OnClick();
        }

        /// <summary>
        /// Null or empty makes every click a plain click.
        /// </summary>
        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        /// <summary>
        /// When set, left clicks raise Clicked and only right-button-up opens the menu.
        /// </summary>
        public bool AllowClicked { get; set; }

        #endregion IButtonFunctions
    }
}
