/*
 * Lets the user lay out tables on a paged canvas and save the layout. Tables are fetched from the
 * admin API in the background, and each one is placed as a TableControl at its stored position,
 * shown only on its own page. The mouse handlers share selection state (selected, selectedElement,
 * aLayer) and drag state (_isDown, _isDragging, _startPoint, original position): the preview
 * mouse-down sets it, and mouse-up, leave or reload clears it. Moves, resizes and edits set
 * HasChanges, and closing copies canvas positions and sizes back into the Table models before
 * saving them in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using ZenbeNia.Controls.General;
using ZenbeNia.Properties;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for TableEditor.xaml
    /// </summary>
    public partial class TableEditor : UserControl, ZenbeNia.Controls.IShowable
    {
        public delegate void TableClickedHandler(Table table);

        public TableEditor(string accessKey, int? staffId)
        {
            InitializeComponent();

            _accessKey = accessKey;
            _staffId = staffId;

            // Add mouse handlers for selecting and dragging tables
            cvTables.MouseLeftButtonDown += Window1_MouseLeftButtonDown;
            cvTables.MouseLeftButtonUp += DragFinishedMouseHandler;
            cvTables.MouseMove += Window1_MouseMove;
            cvTables.MouseLeave += Window1_MouseLeave;
            cvTables.PreviewMouseLeftButtonDown += myCanvas_PreviewMouseLeftButtonDown;
            // Both the preview and the bubbling button-up end a drag; StopDragging only acts while
            // _isDown is set, so the second call does nothing.
            cvTables.PreviewMouseLeftButtonUp += DragFinishedMouseHandler;

            tkTableItemEdit.Visibility = Visibility.Collapsed;

            // Re-runs the margin calculation whenever the on-screen keyboard expands or collapses,
            // so the edit dialog is not covered.
            tkTableItemEdit.ExpandChanged += (s, e) => UpdateKeyboardMargin();
            
            btnAddTable.Click += (s, e) => AddTable();
        }

        /// <summary>
        /// Read by btnClose_Click to decide whether the layout must be sent back before closing.
        /// </summary>
        private bool HasChanges { get; set; }

        public TableControl Selected
        {
            // Yields null when the remembered element was removed from the canvas (after a delete
            // or reload) or is not a TableControl.
            get { return selectedElement != null && cvTables.Children.Contains(selectedElement) ? selectedElement as TableControl : null; }
        }

        /// <summary>
        /// Passed to VisualHelpers.ShowDialog as its load callback; the API call runs on the thread
        /// pool and the controls are built after the await.
        /// </summary>
        private async void Load()
        {
            laLoading.Play(true);    

            try
            {
                LoadTableControls(await Task.Run(() => AdminApiFunctions.GetTables(_accessKey, _staffId, Settings.Default.MachineName)));
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle("Error Loading Tables", e);
                _result = false;
            }

            laLoading.Stop();
        }

        internal void LoadTableControls(List<Table> tables)
        {
            // Clears any pending drag before the children are replaced, so a press on an old
            // control cannot carry into the new set.
            StopDragging();

            cvTables.Children.Clear();
            foreach(var t in tables)
            {
                AddTableControl(t);
            }
        }

        public TableControl AddTableControl(Table table)
        {
            // Eftpos register entries get no control, so they never appear among
            // CurrentTableItems.
            if(table.Type == Table.TableType.RestaurantEftposRegister)
                return null;

            TableControl item = new TableControl(table);

            item.Width = table.Width;
            item.Height = table.Height;
            item.CanMove = false;
            item.CanEdit = true;
            item.UpdateTable(table);

            cvTables.Children.Add(item);
            // Tables on other pages stay in the canvas but collapsed, so they are still counted by
            // the pager and included when saving.
            item.Visibility = table.Page == Page ? Visibility.Visible : Visibility.Collapsed;
            Canvas.SetTop(item, table.Y);
            Canvas.SetLeft(item, table.X);

            return item;
        }

        private void OnTableChanged()
        {
            HasChanges = true;
        }

        void Window1_MouseLeave(object sender, MouseEventArgs e)
        {
            StopDragging();
        }

        void DragFinishedMouseHandler(object sender, MouseButtonEventArgs e)
        {
            StopDragging();
        }

        /// <summary>
        /// Also marks changes after a plain click with no movement, because _isDown is set on every
        /// table press that is not a button click.
        /// </summary>
        private void StopDragging()
        {
            if (_isDown == true)
            {
                _isDown = false;
                _isDragging = false;
                HasChanges = true;
                OnTableChanged();
            }
        }

        void Window1_MouseMove(object sender, MouseEventArgs e)
        {
            if (selectedElement == null)
                return;

            // Handle dragging of rectangles
            if (_isDown == true)
            {
                // a cheap and cheerful way to distinguish a click from a drag
                if (_isDragging == false)
                {
                    // A drag starts only once the pointer leaves the system minimum drag distance
                    // on either axis; smaller moves leave it a click.
                    if ((Math.Abs(e.GetPosition(this).X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                        (Math.Abs(e.GetPosition(this).Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
                    {
                        _isDragging = true;
                    }
                }

                if (_isDragging == true)
                {
                    // Keeps the offset between the pointer and the table's corner. Example:
                    // pressed at Y 130 on a table whose top was 120, pointer now at 200 gives 190,
                    // which is clamped to between 0 and the height left for the table, then
                    // snapped to the 12-unit grid as 192.
                    var mousePos = Mouse.GetPosition(this);
                    double top = mousePos.Y - (_startPoint.Y - _originalTop);
                    if (top < 0) { top = 0; }
                    if (top > this.ActualHeight - (selectedElement as TableControl).ActualHeight) { top = this.ActualHeight - (selectedElement as TableControl).ActualHeight; }
                    top = Math.Round(top / 12.0) * 12;
                    Canvas.SetTop(selectedElement, top);

                    // Same offset, clamp and 12-unit snap as the vertical case, using widths.
                    double left = mousePos.X - (_startPoint.X - _originalLeft);
                    if (left < 0) { left = 0; }
                    if (left > this.ActualWidth - (selectedElement as TableControl).ActualWidth) { left = this.ActualWidth - (selectedElement as TableControl).ActualWidth; }
                    left = Math.Round(left / 12.0) * 12;
                    Canvas.SetLeft(selectedElement, left);
                }
            }
        }

        void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Remove selection on clicking anywhere the window
            if (selected)
            {
                selected = false;
                if (selectedElement != null)
                {
                    aLayer.Remove(aLayer.GetAdorners(selectedElement)[0]);
                    selectedElement = null;
                }
            }
        }

        /// <summary>
        /// Adorner layer of the most recently selected element, captured in StartResize and used to
        /// remove its resize adorner on deselection.
        /// </summary>
        private AdornerLayer aLayer;
        bool selected;

        /// <summary>
        /// Runs before the canvas's own mouse-down. It first deselects any previous table by
        /// removing its adorner, hiding its edit controls and resetting its z-index. A click on the
        /// canvas itself, or a call with null arguments, then ends with nothing selected. Otherwise
        /// the event source becomes the selection.
        /// </summary>
        void myCanvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Remove selection on clicking anywhere the window
            if (selected)
            {
                selected = false;
                if (selectedElement != null)
                {
                    var adorners = aLayer.GetAdorners(selectedElement);
                    if (adorners != null && adorners.Length > 0)
                        aLayer.Remove(adorners[0]);
                    var table = selectedElement as TableControl;
                    if (table != null)
                        table.EditControlsVisible = false;
                    Panel.SetZIndex(selectedElement, 0);
                    selectedElement = null;
                }
            }

            // A null e comes from SelectNone.
            if (e == null || e.Source == this || e.Source == cvTables)
            {
                return;
            }

            selectedElement = e.Source as UIElement;
            var originalElement = e.OriginalSource as UIElement;
            if(originalElement != null)
            {
                var tableControl = selectedElement as TableControl;
                if (tableControl != null)
                {
                    // A click on the table's delete or edit button runs that action and returns
                    // early: no drag state is recorded, and selected stays false although
                    // selectedElement is set.
                    if (originalElement.FindParent<Button>("DeleteButton") != null)
                    {
                        DeleteTable(tableControl);
                        return;
                    }
                    if (originalElement.FindParent<Button>("EditButton") != null)
                    {
                        EditTable(tableControl);
                        return;
                    }
                    tableControl.EditControlsVisible = true;
                }
            }

            // Record the relative mouse down position
            _isDown = true;
            _startPoint = e.GetPosition(this);
            // Records the original position that MouseMove's offset arithmetic needs.
            StartResize(selectedElement);

            // Raises the pressed table above the others while it is selected; deselection puts it
            // back to 0.
            Panel.SetZIndex(selectedElement, 1);
            selected = true;
            // Marking the event handled stops the bubbling mouse-down handler from running for
            // this press.
            e.Handled = true;
        }

        /// <summary>
        /// Adds a ResizingAdorner whose release marks the layout changed, and sets HasChanges on
        /// every selection.
        /// </summary>
        private void StartResize(UIElement selectedElement)
        {
            _originalLeft = Canvas.GetLeft(selectedElement);
            _originalTop = Canvas.GetTop(selectedElement);
            aLayer = AdornerLayer.GetAdornerLayer(selectedElement);

            var resizingAdorner = new ResizingAdorner(selectedElement);
            resizingAdorner.AdornerReleased += re_AdornerReleased;
            aLayer.Add(resizingAdorner);

            HasChanges = true;
        }

        void re_AdornerReleased(object sender, EventArgs e)
        {
            OnTableChanged();
        }

        public void ShowEditControls(TableControl table)
        {
            table.EditControlsVisible = true;
            // Selects the table by faking a left-button press with the table as its source;
            // clearing _isDown afterwards stops that fake press from turning into a drag.
            myCanvas_PreviewMouseLeftButtonDown(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left) {RoutedEvent = Mouse.MouseDownEvent, Source = table});
            _isDown = false;
            // A newly added table can raise the highest page in use, so the pager buttons are
            // refreshed.
            DoPagerLogic();
        }

        private void SelectNone()
        {
            // Null arguments take the early return after deselecting, leaving nothing selected.
            myCanvas_PreviewMouseLeftButtonDown(null, null);
        }

        internal void ChangeSelectedName(string newName)
        {
            if(Selected == null)
                return;

            Selected.SetName(newName);
        }

        private void btnPageLeft_Click(object sender, RoutedEventArgs e)
        {
            // The left button is disabled at page 0, so this button alone cannot take Page below
            // zero.
            Page--;
        }

        private void btnPageRight_Click(object sender, RoutedEventArgs e)
        {
            Page++;
        }

        private int _page = 0;
        public int Page
        {
            get { return _page; }
            set
            {
                _page = value;
                DoPagerLogic();
            }
        }

        private void DoPagerLogic()
        {
            if (Page == 0)
                btnPageLeft.IsEnabled = false;
            else
                btnPageLeft.IsEnabled = true;
            // Enabled while Page is at most the highest page in use. Tables on pages 0 and 2 allow
            // paging to 3, one empty page beyond the last used page, where new tables can go. With
            // no tables, Max gives null, read as 0.
            btnPageRight.IsEnabled = CurrentTableItems.Max(tbl => tbl?.Table?.Page).GetValueOrDefault() + 1 > Page;

            btnPageLeft.Opacity = btnPageLeft.IsEnabled ? 1.0 : 0.5;
            btnPageRight.Opacity = btnPageRight.IsEnabled ? 1.0 : 0.5;

            // Hide the tables from ther wrong page
            foreach (TableControl control in cvTables.Children)
            {
                // Casts every canvas child to TableControl.
                control.Visibility = control.Table.Page == Page ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void AddTable()
        {
            SelectNone();

            tkTableItemEdit.Visibility = Settings.Default.HideCursor.BoolToVisible();

            UpdateKeyboardMargin();
            // A null result means the dialog was cancelled.
            Table table = dlgTableItemEdit.ShowDialog();
            tkTableItemEdit.Visibility = Visibility.Collapsed;
            if (table == null)
                return;

            // Set the page
            table.Page = Page;

            new AsyncActionDialog
            {
                ActionMessage = "Adding Table",
                FailureMessage = "Failed To Add Table",
                Action = () =>
                {
                    table.Add(_accessKey, _staffId);
                },
                OnSuccess = () =>
                {
                    // After the server accepts the table it is placed and selected, and selection
                    // sets HasChanges through StartResize.
                    var control = AddTableControl(table);
                    ShowEditControls(control);
                },
            }.Act();
        }

        private void EditTable(TableControl item)
        {
            tkTableItemEdit.Visibility = Settings.Default.HideCursor.BoolToVisible();

            UpdateKeyboardMargin();
            // The dialog edits the given control's table; a true result marks the layout changed,
            // and the keyboard is hidden afterwards whatever the result.
            if (dlgTableItemEdit.ShowDialog(item))
            {
                HasChanges = true;
            }

            tkTableItemEdit.Visibility = Visibility.Collapsed;
        }

        private void UpdateKeyboardMargin()
        {
            // Queued on the dispatcher rather than run inline, so it reads IsVisible and
            // IsExpanded after the pending visibility change has been processed.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (tkTableItemEdit.IsVisible && tkTableItemEdit.IsExpanded)
                {
                    // A bottom margin equal to the keyboard's height lifts the dialog above it.
                    dlgTableItemEdit.Margin = new Thickness(0, 0, 0, tkTableItemEdit.Height);
                }
                else
                {
                    dlgTableItemEdit.Margin = new Thickness(0);
                }
            }));
        }

        private void DeleteTable(TableControl item)
        {
            if(item == null)
            {
                MessageBox2.Show("No Table Selected", "Please select a table to delete.");
                return;
            }

            // Choosing to keep the table ends here with nothing sent.
            if (DeleteMessageBox.Show("Delete Table", "Are you sure you want to delete this table?", "Delete Table", "Keep Table") == ShowDeleteResult.Keep)
                return;

            new AsyncActionDialog
            {
                ActionMessage = "Deleting Table",
                FailureMessage = "Failed To Delete Table",
                Action = () =>
                {
                    AdminApiFunctions.DeleteTable(_accessKey, _staffId, item.Table);
                },
                OnSuccess = () => { cvTables.Children.Remove(item); },
            }.Act();
        }

        private IEnumerable<TableControl> CurrentTableItems
        {
            // Cast throws if any canvas child is not a TableControl.
            get { return cvTables.Children.Cast<TableControl>().Where(t => t != null); }
        }

        private IEnumerable<Table> CurrentTables
        {
            get { return CurrentTableItems.Select(ti => ti.Table); }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (HasChanges)
            {
                // Canvas positions and sizes are written into the Table models first, so the saved
                // list matches what is on screen.
                UpdateTableModelSizes();
                // Materialised here, before the action runs, so the action does not enumerate
                // canvas children itself.
                var tables = CurrentTables.ToList();

                new AsyncActionDialog
                {
                    ActionMessage = "Updating Tables",
                    FailureMessage = "Error Updating Tables",
                    Action = () => AdminApiFunctions.SetTables(_staffId, _accessKey, tables),
                    OnSuccess = () =>
                    {
                        // _result is only set to false after the save succeeds.
                        _result = false;
                    },
                }.Act();
            }
            else
            {
                _result = false;
            }
        }

        private void UpdateTableModelSizes()
        {
            foreach (var t in CurrentTableItems)
            {
                // Integer casts drop fractions; dragged positions are already multiples of 12.
                t.Table.X = (int)Canvas.GetLeft(t);
                t.Table.Y = (int)Canvas.GetTop(t);
                t.Table.Width = (int)t.Width;
                t.Table.Height = (int)t.Height;
            }
        }

        /// <summary>
        /// Passed by reference to VisualHelpers.ShowDialog; set to false on close or when loading
        /// fails.
        /// </summary>
        private bool? _result;
        private string _accessKey;
        private int? _staffId;

        /// <summary>
        /// Show the dialog
        /// </summary>
        public void Show()
        {
            // Resets change tracking for a new session; setting Page to 0 reruns the pager for the
            // first page, and SelectNone after ShowDialog clears any selection left over.
            HasChanges = false;
            DoPagerLogic();
            Page = 0;
            VisualHelpers.ShowDialog(this, cvTables, ref _result, null, true, true, Load);
            SelectNone();
        }

        private double _originalLeft;
        private double _originalTop;
        private bool _isDown;
        private bool _isDragging;
        private Point _startPoint;
        /// <summary>
        /// Can still refer to a control that has since left the canvas, which is why Selected
        /// checks Contains.
        /// </summary>
        private UIElement selectedElement;
    }

    /// <summary>
    /// Interaction logic for ResizeThumb.xaml
    /// </summary>
    public partial class ResizeThumb : System.Windows.Controls.Primitives.Thumb
    {
        /// <summary>
        /// Loads the thumb's XAML-defined appearance.
        /// </summary>
        public ResizeThumb()
        {
            InitializeComponent();
        }
    }
}
