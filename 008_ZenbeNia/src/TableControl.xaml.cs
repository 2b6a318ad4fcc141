/*
 * Draws one Table on a floor plan as a button, wall or desk, depending on its type. It keeps the
 * table's name and color in step with the visuals and raises events for clicks and context-menu
 * actions. The constructor and UpdateTable both set the name, background, type visuals and people
 * icon, while SetColor, SetType and SetName also write back into the Table object. Releasing the
 * right button on the table opens a popup menu when moving or deleting is allowed. Wall, desk,
 * image and label types suppress click, swap, transfer and unlock events, but not delete.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZenbeNia.Legacy.BusinessLogic;

namespace ZenbeNia {
    /// <summary>
    /// Interaction logic for TableControl.xaml
    /// </summary>
    public partial class TableControl {
        public event EventHandler Clicked;
        public event EventHandler SwapClicked;
        public event EventHandler TransferItemsClicked;
        public event EventHandler UnlockClicked;
        public event EventHandler DeleteClicked;

        private bool _isMouseDown;

        public TableControl() {
            InitializeComponent();
        }

        public TableControl(Table table) : this() {
            // Table must be assigned before SetColor and UpdateType below, because both read
            // Table.Type.
            Table = table;
            nameText.Text = table.Name;
            // Going through SetColor writes the color back into Table. If the type is not Square
            // or Circle, or the color equals DefaultColor, the table's stored Color is cleared to
            // null.
            if (table.Color != null) {
                this.SetColor(new SolidColorBrush(VisualHelpers.IntToColor(table.Color.Value)));
            } else {
                this.SetColor(null);
            }
            UpdateType();
            _pthPeople.Visibility = table.HasItems.BoolToVisible();
        }

        /// <summary>
        /// CanEdit and EditControlsVisible are dependency properties, unlike CanMove and CanDelete,
        /// so they can be bound or styled from XAML. Both default to false.
        /// </summary>
        public static readonly DependencyProperty CanEditProperty = DependencyProperty.Register(
            "CanEdit",
            typeof(bool),
            typeof(TableControl),
            new PropertyMetadata(false));

        public static readonly DependencyProperty EditControlsVisibleProperty =
            DependencyProperty.Register(
                "EditControlsVisible",
                typeof(bool),
                typeof(TableControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Update the table with new details
        /// </summary>
        /// <param name="t">The table.</param>
        public void UpdateTable(Table t) {
            // Unlike the constructor, this sets the background directly and never modifies
            // t.Color. A stored color on a non-colorable type is kept but not shown.
            Table = t;
            nameText.Text = t.Name;
            if (Table.Type == Table.TableType.Square || Table.Type == Table.TableType.Circle) {
                if (Table.Color != null) {
                    btnTable.Background = VisualHelpers.IntToBrush(Table.Color.Value);
                } else {
                    btnTable.Background = new SolidColorBrush(DefaultColor);
                }
            } else {
                btnTable.Background = new SolidColorBrush(DefaultColor);
            }
            UpdateType();
            _pthPeople.Visibility = t.HasItems.BoolToVisible();
        }

        private void UpdateType() {
            // All four visuals are collapsed first so that exactly one stays visible after the
            // switch.
            this.btnTable.Visibility = Visibility.Collapsed;
            this.HorizontalWall.Visibility = Visibility.Collapsed;
            this.VerticalWall.Visibility = Visibility.Collapsed;
            this.Desk.Visibility = Visibility.Collapsed;
            switch (Table.Type) {
            case Table.TableType.Circle:
                this.btnTable.Visibility = Visibility.Visible;
                this.btnTable.Tag = "round";
                break;
            case Table.TableType.HorizontalWall:
                this.HorizontalWall.Visibility = Visibility.Visible;
                break;
            case Table.TableType.VerticalWall:
                this.VerticalWall.Visibility = Visibility.Visible;
                break;
            case Table.TableType.Desk:
                this.Desk.Visibility = Visibility.Visible;
                break;
            // Square, Image, Label and any other type land here. They get the plain button with an
            // empty Tag, which also clears a "round" tag left by an earlier Circle.
            default:
                this.btnTable.Visibility = Visibility.Visible;
                this.btnTable.Tag = "";
                break;
            }
        }

        internal void SetColor(SolidColorBrush color) {
            if (Table.Type == Table.TableType.Square || Table.Type == Table.TableType.Circle) {
                // A color equal to DefaultColor is stored as null rather than as a number. For
                // example, passing the "TableColor" resource brush leaves Table.Color null, so "no
                // color" and "default color" are one state.
                if (color != null && color.Color != DefaultColor) {
                    Table.Color = color.BrushToInt();
                    btnTable.Background = color;
                    return;
                }
            }
            Table.Color = null;
            btnTable.Background = new SolidColorBrush(DefaultColor);
        }

        public void SetType(Table.TableType type) {
            Table.Type = type;
            UpdateType();
        }

        public Table Table { get; private set; }

        /// <summary>
        /// Checked by the click, swap, transfer and unlock raisers so that these decorative types
        /// never raise those events.
        /// </summary>
        public bool IsNonClickableType {
            get {
                return Table.Type == Table.TableType.VerticalWall
                       || Table.Type == Table.TableType.HorizontalWall
                       || Table.Type == Table.TableType.Image
                       || Table.Type == Table.TableType.Label
                       || Table.Type == Table.TableType.Desk;
            }
        }

        public bool CanMove { get; set; }
        public bool CanDelete { get; set; }
        public bool CanEdit {
            get { return (bool)this.GetValue(CanEditProperty); }
            set { this.SetValue(CanEditProperty, value); }
        }

        public bool EditControlsVisible {
            get { return (bool)this.GetValue(EditControlsVisibleProperty); }
            set { this.SetValue(EditControlsVisibleProperty, value); }
        }

        public bool CheckMessageVisibile {
            get { return CheckMessage.Visibility == Visibility.Visible; }
            set { CheckMessage.Visibility = value.BoolToVisible(); }
        }

        /// <summary>
        /// Follows the same rule as SetColor: a stored color counts only for Square and Circle, and
        /// otherwise the default is returned.
        /// </summary>
        public SolidColorBrush Color {
            get {
                if (Table.Color != null && (Table.Type == Table.TableType.Square || Table.Type == Table.TableType.Circle)) {
                    return VisualHelpers.IntToBrush(Table.Color.Value);
                }
                return new SolidColorBrush(DefaultColor);
            }
        }

        /// <summary>
        /// Read from the application resources on each access, so a change to the "TableColor"
        /// resource is picked up by later calls.
        /// </summary>
        public static Color DefaultColor {
            get { return ((SolidColorBrush)Application.Current.Resources["TableColor"]).Color; }
        }


        /// <summary>
        /// Write-only. The lock icon and the unlock menu item appear together, and locking adds a
        /// 12-unit bottom margin to the details panel.
        /// </summary>
        public bool Locked {
            set {
                LockIcon.Visibility = UnlockMenuItem.Visibility = value.BoolToVisible();
                TableDetailsPanel.Margin = value ? new Thickness(0, 0, 0, 12) : new Thickness(0);
            }
        }

        public bool PeopleVisible {
            set { _pthPeople.Visibility = value.BoolToVisible(); }
        }

        /// <summary>
        /// Null hides the label. The text is still set, to "0" in that case; a value of 4 shows
        /// "4".
        /// </summary>
        public byte? GuestCount {
            set {
                GuestCountLabel.Visibility = (value != null).BoolToVisible();
                GuestCountLabel.Text = value.GetValueOrDefault().ToString();
            }
        }

        /// <summary>
        /// Focus is taken only after the handler has run, and only when the event was actually
        /// raised.
        /// </summary>
        void OnClicked() {
            if (Clicked == null || IsNonClickableType) {
                return;
            }
            Clicked(this, new EventArgs());
            this.Focus();
        }

        void OnMoveClicked() {
            if (SwapClicked == null || IsNonClickableType) {
                return;
            }
            // The popup closes only when the swap event will be raised. The transfer and unlock
            // handlers close it unconditionally.
            MovePopup.IsOpen = false;
            SwapClicked(this, new EventArgs());
        }

        public void SetName(string newName) {
            nameText.Text = newName;
            this.Table.Name = newName;
        }


        private void MoveMenuItem_Click(object sender, RoutedEventArgs e) {
            this.OnMoveClicked();
        }

        private void TransferItemsMenuItem_Click(object sender, RoutedEventArgs e) {
            MovePopup.IsOpen = false;
            if (TransferItemsClicked == null || IsNonClickableType) {
                return;
            }
            TransferItemsClicked(this, new EventArgs());
        }

        private void UnlockMenuItem_Click(object sender, RoutedEventArgs e) {
            MovePopup.IsOpen = false;
            if (UnlockClicked == null || IsNonClickableType) {
                return;
            }
            UnlockClicked(this, new EventArgs());
        }

        /// <summary>
        /// Delete is not gated by IsNonClickableType, and it forwards the routed event args rather
        /// than a new EventArgs.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, RoutedEventArgs e) {
            MovePopup.IsOpen = false;
            this.DeleteClicked?.Invoke(this, e);
        }

        private void BtnTable_OnMouseUp(object sender, MouseButtonEventArgs e) {
            // The press must have started on this control. The flag is reset on every release, so
            // a release after a press elsewhere does not open the menu.
            if (_isMouseDown && e.ChangedButton == MouseButton.Right) {
                if (CanMove || CanDelete) {
                    btnDelete.Visibility = CanDelete.BoolToVisible();
                    // With StaysOpen false, a click outside the popup closes it.
                    MovePopup.StaysOpen = false;
                    MovePopup.IsOpen = true;
                    MovePopup.Focus();
                }
            }
            _isMouseDown = false;
        }

        private void BtnTable_OnMouseDown(object sender, MouseButtonEventArgs e) {
            _isMouseDown = true;
        }

        private void MovePopup_OnLostFocus(object sender, RoutedEventArgs e) {
            MovePopup.IsOpen = false;
        }

        private void BtnTable_OnClick(object sender, RoutedEventArgs e) {
            // Clicks that bubble up from child elements inside the button are ignored; only the
            // button itself counts. The mouse-down flag is then cleared so that a later
            // right-button release does not see a stale press.
            if (e.OriginalSource != btnTable) return;
            _isMouseDown = false;
            OnClicked();
        }
    }
}
