/*
 * Draws one floor-plan element (a table, wall, desk or closed area) on a Canvas and reports clicks
 * through the ITableButton members. Setting Table restyles the control through UpdateStyle, and
 * SetPosition places and sizes it. A left mouse-up raises Clicked, while a release that follows a
 * right-button press shows the Menu entries as a popup instead. Both paths share a 500 ms
 * debounce, and the popup adds a 200 ms guard after it closes.
 */
namespace ZenbeNia.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using ZenbeNia.Public.AppLogic.Controls;
    using ZenbeNia.Public.AppLogic.MasterX.Tables;
    using ZenbeNia.Public.AppLogic.View.Sales.Tables;
    using ZenbeNia.Public.Model;

    /// <summary>
    /// Interaction logic for TableButton.xaml
    /// </summary>
    public partial class TableButton : UserControl, ITableButton
    {
        public event Action<ITableButton>? Clicked;

        public TableButton()
        {
            InitializeComponent();
        }

        #region ITableButton Members

        private Table _table;

        public Table Table
        {
            get => _table;
            set
            {
                // UpdateStyle reads table.Type at once, so the value must not be null.
                _table = value;
                UpdateStyle(_table);
            }
        }

        public bool HasItems
        {
            get => People.Visibility == Visibility.Visible;
            set => People.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public void SetPosition(int x, int y, int w, int h)
        {
            // Position is applied as Canvas attached properties, so it takes effect only when the
            // control's parent is a Canvas.
            Canvas.SetLeft(this, x); Canvas.SetTop(this, y); this.Width = w; this.Height = h;
        }

        /// <summary>
        /// Each TableType shows exactly one shape; the others are Hidden rather than Collapsed.
        /// Only Round, Square and ClosedArea receive mouse input, so walls and desks never raise
        /// Clicked or open a menu.
        /// </summary>
        private void UpdateStyle(Table table)
        {
            // A ClosedArea always gets SaddleBrown, and a Square uses the table's Color, or
            // SaddleBrown when Color is null. For example, a Square with Color null is filled
            // SaddleBrown, while a Round with Color null is filled Brown.
            this.RectTable.Fill = table.Type != TableType.ClosedArea
                        ? (table.Color?.IntToBrush() ?? Brushes.SaddleBrown) : Brushes.SaddleBrown;
             this.RectTable.Visibility = table.Type is TableType.Square or TableType.ClosedArea ? Visibility.Visible : Visibility.Hidden;
            this.RoundTable.Fill = table.Color?.IntToBrush() ?? Brushes.Brown;
            this.RoundTable.Visibility = table.Type is TableType.Round ? Visibility.Visible : Visibility.Hidden;
            this.VertWall.Visibility = table.Type is TableType.WallVertical ? Visibility.Visible : Visibility.Hidden;
            this.HorizWall.Visibility = table.Type is TableType.WallHorizontal ? Visibility.Visible : Visibility.Hidden;
            this.Desk.Visibility = table.Type is TableType.Desk ? Visibility.Visible : Visibility.Hidden;
            this.TableName.Visibility = table.Type is TableType.Square or TableType.Round or TableType.Desk or TableType.ClosedArea ? Visibility.Visible : Visibility.Hidden;
            this.TableName.Text = table.Name;
            this.IsHitTestVisible = table.Type is TableType.Round or TableType.Square or TableType.ClosedArea;
        }

        public bool Locked { get => this.LockIcon.GetVisibility(); set => this.LockIcon.SetVisibility(value); }
        public TableDataX Data { get; set; }
        public IEnumerable<ContextMenuItem> Menu { get; set; }
        public bool PartiallyVisible
        {
            // Compares exactly with the 0.5 written by the setter, so any other opacity set
            // elsewhere reads as false.
            get => this.Opacity == 0.5;
            set => this.Opacity = value ? 0.5d : 1.0d;
        }

        public bool Visible { get => this.GetVisibility(); set => this.SetVisibility(value); }
        public bool Enabled { get => this.IsEnabled; set => this.IsEnabled = value; }

        private byte? _guests;
        public byte? Guests
        {
            get => this._guests;

            set
            {
                this._guests = value;
                // A null count hides the guest label; its text is left as it was.
                if (this._guests != null)
                {
                    this.TableGuests.Text = this._guests.Value.ToString();
                    this.TableGuests.SetVisibility(true);
                }
                else
                {
                    this.TableGuests.SetVisibility(false);
                }
            }
        }

        public new ITextBlock Balance => this.txtBalance;

        public string Text { get => this.TableName.Text; set => this.TableName.Text = value; }

        #endregion

        private DateTime _lastClickTime = DateTime.Now;

        private void RectTable_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Ignores a release within 500 ms of the last accepted one. Since the field starts at
            // construction time, releases in the first 500 ms are ignored too.
            if (DateTime.Now - this._lastClickTime < TimeSpan.FromMilliseconds(500))
            {
                return;
            }
            this._lastClickTime = DateTime.Now;
            // The button flag was captured at mouse-down, so a right press routes to the context
            // menu and never raises Clicked.
            if (this._rightButton)
            {
                this.ShowContextMenu();
                return;
            }
            this.Clicked?.Invoke(this);
        }

        private DateTime _contextCloseTime = DateTime.MinValue;

        private void ShowContextMenu()
        {
            if (this.Menu == null || !this.Menu.Any())
            {
                return;
            }
            // A press arriving within 200 ms of the popup closing does not reopen it, so the click
            // that dismissed the menu cannot bring it straight back.
            if (DateTime.Now - this._contextCloseTime < TimeSpan.FromMilliseconds(200))
            {
                return;
            }
            var popup = ExtendedButton.CreateContextMenu(this.Menu!, this);
            popup.Closed += (s, e) => this._contextCloseTime = DateTime.Now;
            popup.IsOpen = true;
        }

        private bool _rightButton;
        /// <summary>
        /// Records whether the right button was held at press time; the mouse-up handler reads this
        /// flag.
        /// </summary>
        private void RectTable_MouseDown(object sender, MouseButtonEventArgs e) => this._rightButton = e.RightButton == MouseButtonState.Pressed;
    }
}
