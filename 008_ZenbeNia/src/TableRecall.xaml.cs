/*
 * Shows a dialog for picking a table: regular tables are placed on a paged canvas at server
 * coordinates, scaled to fit, and temporary tables sit in a separate panel. Show stores the
 * success callback, opens the dialog, loads the layout and starts a 5-second poll that refreshes
 * only lock, guest, item and check state on existing controls. A table click normally calls the
 * callback and closes the dialog, but while a swap or transfer-items mode is active the click
 * supplies the second table for that operation instead. Only one of the two modes is active at a
 * time, because starting either one first stops both. Server calls run inside AsyncActionDialog,
 * whose success actions update the controls.
 */
using ZenbeNia.Controls.Tables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for TableRecall.xaml
    /// </summary>
    public partial class TableRecall : Controls.General.AsyncDialog
    {
        public delegate void TableClickedHandler(Table table);

        /// <summary>
        /// Backing field for Page; set it through Page so the pager buttons and control visibility
        /// are recomputed.
        /// </summary>
        int _page = 0;
        private string _accessKey;
        private int? _staffId;
        /// <summary>
        /// Called by SetResult only with a non-null table.
        /// </summary>
        private System.Action<Table> _onSuccess;

        // Drag and Drop Table Swapping
        Table _swapTable;

        // Drag and Drop Transfer Items
        Table _transferItemsTable;

        /// <summary>
        /// The control dimmed to half opacity while swap mode is active; StopSwapTables restores
        /// it.
        /// </summary>
        private TableControl _swapTableControl;
        private TableControl _transferItemsTableControl;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why ReloadTables
        /// posts its control updates through the Dispatcher.
        /// </summary>
        System.Timers.Timer _tableReloadTimer;
        /// <summary>
        /// Skips a reload when the previous server fetch is still running.
        /// </summary>
        bool _loadingTables;

        public TableRecall()
        {
            this.InitializeComponent();
            this.PreviewKeyDown += TableRecall_PreviewKeyDown;
        }

        /// <summary>
        /// Only CreateNewTempTableName reads this.
        /// </summary>
        private IEnumerable<TableControl> TempTables => spTempTables.Children.Cast<TableControl>().Where(t => t != null);

        private void StartSwapTables(TableControl table)
        {
            if (table == null)
                return;

            // Stopping both modes first restores any control dimmed earlier and keeps a single
            // mode active.
            StopTransferItems();
            StopSwapTables();

            _swapTableControl = table;
            _swapTableControl.Opacity = 0.5;
            _swapTable = table.Table;
            MoveTables.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Can be called with no swap active; it then only clears the field and hides the banner.
        /// </summary>
        public void StopSwapTables()
        {
            if (_swapTableControl != null)
            {
                _swapTableControl.Opacity = 1;
                _swapTableControl = null;
            }
            _swapTable = null;
            MoveTables.Visibility = Visibility.Hidden;
        }

        private void StartTransferItems(TableControl table)
        {
            if (table == null)
                return;

            StopTransferItems();
            StopSwapTables();

            _transferItemsTable = table.Table;
            _transferItemsTableControl = table;
            _transferItemsTableControl.Opacity = 0.5;
            TransferItems.Visibility = Visibility.Visible;
        }

        public void StopTransferItems()
        {
            if (_transferItemsTableControl != null)
            {
                _transferItemsTableControl.Opacity = 1;
                _transferItemsTableControl = null;

            }
            _transferItemsTable = null;
            TransferItems.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Swap mode takes priority over transfer mode, and selection happens only when neither is
        /// active; e.g. with swap started on table 4, clicking table 7 swaps 4 and 7, while
        /// clicking 4 again shows an error and cancels the mode.
        /// </summary>
        private void OnTableClicked(Table table)
        {
            if (_swapTable != null)
            {
                if (_swapTable.ID == table.ID)
                {
                    ErrorMessageBox.ShowAsync("Swap Tables Error", "Cannot swap a table with itself.");
                    StopSwapTables();
                }
                else
                    SwapTable(table);
            }
            else if (_transferItemsTable != null)
            {
                if (_transferItemsTable.ID == table.ID)
                {
                    ErrorMessageBox.ShowAsync("Transfer Items Error", "Cannot transfer items to same table.");
                    StopTransferItems();
                }
                else
                    ShowTransferItems(table);
            }
            else
                SetResult(table);
        }

        private void ShowTransferItems(Table table)
        {
            // On completion the mode ends and ReloadTables refreshes only lock and guest state,
            // without rebuilding the layout.
            this.TransferItemsControl.ShowAsync(_transferItemsTable, table, () =>
            {
                StopTransferItems();
                ReloadTables();
            });
        }

        /// <summary>
        /// A null table means cancel: the dialog closes without calling the callback. Stopping the
        /// timer here ends polling once the dialog is closed; the transfer mode is cleared by the
        /// next Show.
        /// </summary>
        private void SetResult(Table table)
        {
            if (table != null)
                _onSuccess?.Invoke(table);

            StopTableReloadTimer();
            StopSwapTables();
            Close();

            MainWindow.SalesScreen.HideKeyboard();
        }

        private void SwapTable(Table with)
        {
            if (_swapTable == null || with == null)
            {
                StopSwapTables();
                return;
            }

            new Controls.General.AsyncActionDialog
            {
                ActionMessage = "Swapping Table",
                FailureMessage = "Failed To Swap Table",
                TranslateException = TranslateTableSwapException,
                Action = () =>
                {
                    // The closure reads _swapTable when the action runs, not when the dialog is
                    // built.
                    Master.Tables.TableClient.Swap(_swapTable.ID, with.ID);
                },
                ActionSuccess = () =>
                {
                    StopSwapTables();
                    // Load rebuilds the layout, since a swap changes which table occupies which
                    // place.
                    Load();
                },
                ActionCancel = () =>
                {
                    StopSwapTables();
                },
            }.Act();
        }

        /// <summary>
        /// Turns a TableLockedException into a message that appends the exception's text; any other
        /// exception yields null and is left to the dialog.
        /// </summary>
        public static Controls.General.TranslateExceptionResult TranslateTableSwapException(System.Exception arg)
        {
            if (arg is Legacy.BusinessLogic.Tables.TableLockedException)
                return new Controls.General.TranslateExceptionResult($"Table is locked on {arg.Message}");
            return null;
        }

        public void Show(string accessKey, int? staffId, System.Action<Table> onSuccess)
        {
            this._accessKey = accessKey;
            this._staffId = staffId;
            this._onSuccess = onSuccess;
            ucNewTempTable.Visibility = Visibility.Hidden;

            this.StopSwapTables();
            this.StopTransferItems();

            // Runs on the controls left from the previous opening; Load recomputes the pager after
            // it fetches.
            this.DoPagerLogic();
            spTempTables.Visibility = BusinessProfile.TemporaryTables.BoolToVisible();
            this.Focusable = true;
            this.StopSwapTables();
            Show(this);
           
            this.Load();
            this.StartTableReloadTimer();
        }

        private void StartTableReloadTimer()
        {
            // The guard keeps a single timer when the dialog is shown again before it was closed
            // through SetResult.
            if (_tableReloadTimer != null)
                return;

            _tableReloadTimer = new System.Timers.Timer(5000);
            _tableReloadTimer.Elapsed += LoadTablesTimer_Event;
            _tableReloadTimer.Start();
        }

        private void StopTableReloadTimer()
        {
            if (_tableReloadTimer == null)
                return;

            // The handler is detached before disposal so the timer holds no reference back to this
            // dialog.
            _tableReloadTimer.Elapsed -= LoadTablesTimer_Event;
            _tableReloadTimer.Stop();
            _tableReloadTimer.Dispose();
            _tableReloadTimer = null;
        }

        private void LoadTablesTimer_Event(object sender, System.Timers.ElapsedEventArgs e)
        {
            ReloadTables();
        }

        /// <summary>
        /// Fetches on the calling thread (a thread-pool thread for the timer, or the async action
        /// for unlock) and posts the UI update. Any error is swallowed, so a failed poll leaves the
        /// display unchanged. BeginInvoke returns at once, so the flag is cleared before the posted
        /// update runs.
        /// </summary>
        private void ReloadTables()
        {
            if (_loadingTables)
                return;

            _loadingTables = true;

            try
            {
                var tables = Master.Tables.TableClient.GetTables();
                Dispatcher.BeginInvoke((System.Action)(() =>
                {
                    // A collapsed dialog has been closed, so a late update is dropped.
                    if (Visibility == Visibility.Collapsed)
                        return;

                    foreach (TableControl c in cvTables.Children)
                        UpdateLocked(c, tables);
                    foreach (TableControl c in this.spTempTables.Children)
                        UpdateLocked(c, tables);
                }));

            }
            catch { }
            finally
            {
                _loadingTables = false;
            }
        }

        /// <summary>
        /// Matches by ID; a control whose table is missing from the fetched list keeps its current
        /// state.
        /// </summary>
        private void UpdateLocked(TableControl c, List<Table> tables)
        {
            if (c == null)
                return;

            var table = tables.FirstOrDefault(t => t.ID == c.Table.ID);
            if (table == null)
                return;

            c.Locked = table.Locked;
            c.GuestCount = table.GuestCount;
            c.PeopleVisible = table.HasItems;
            c.CheckMessageVisibile = table.ShowCheck;
        }
        private void Load()
        {
            List<Table> tables = null;

            new Controls.General.AsyncActionDialog
            {
                ActionMessage = "Loading Tables",
                FailureMessage = "Failed To Load Tables",
                Action = () =>
                {
                    tables = Master.Tables.TableClient.GetTables();
                },
                ActionCancel = () =>
                {
                    // Cancelling the load closes the dialog with no result.
                    this.SetResult(null);
                },
                ActionSuccess = () =>
                {
                    LoadTableControls(tables);
                },
            }.Act();
        }

        private void btnPageLeft_Click(object sender, RoutedEventArgs e)
        {
            this.Page--;
        }

        private void btnPageRight_Click(object sender, RoutedEventArgs e)
        {
            this.Page++;
        }

        #region Pager Properties
        public int Page
        {
            get { return _page; }
            set
            {
                _page = value;
                DoPagerLogic();
            }
        }

        /// <summary>
        /// Uses the highest Page among the canvas tables. E.g. with tables on pages 0, 1 and 2, at
        /// Page 1 both buttons are enabled and at Page 2 the right one is disabled. When the
        /// highest page is 0 both buttons are hidden. With no tables, Max returns null, the
        /// comparisons are false, and both buttons are disabled and hidden.
        /// </summary>
        void DoPagerLogic()
        {
            if (this.Page == 0)
            {
                btnPageLeft.IsEnabled = false;
            }
            else
            {
                btnPageLeft.IsEnabled = true;
            }

            btnPageRight.IsEnabled = cvTables.Children.Cast<TableControl>()?.Max(tbl => tbl?.Table?.Page) > this.Page;


            btnPageLeft.Visibility =
            btnPageRight.Visibility = (cvTables.Children.Cast<TableControl>().Max(tbl => tbl?.Table?.Page) > 0)
                .BoolToVisible();

            btnPageLeft.Opacity = btnPageLeft.IsEnabled ? 1 : .5;
            btnPageRight.Opacity = btnPageRight.IsEnabled ? 1 : .5;

            foreach (TableControl c in cvTables.Children)
            {
                c.Visibility = (c.Table.Page == this.Page ? Visibility.Visible : Visibility.Collapsed);
            }
		}

		#endregion

		private void TableRecall_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (this.ucNewTempTable.Visibility == Visibility.Visible)
                return; // Don't scan whilst creating new table, the keydown should go to the input text

            // Key names become the text of one key: "D5" becomes "5", "NumPad5" becomes "5" and
            // "A" becomes "a". Only tables whose lowercased name equals that text can be matched.
            string text = e.Key.ToString().ToLower();
            if (string.IsNullOrEmpty(text))
                return;

            if (text.Length == 2 && text.StartsWith("d"))
                text = text.Substring(1);
            if (text.StartsWith("numpad"))
                text = text.Substring("numpad".Length);

			// A faded dialog (opacity other than 1) ignores key presses.
			if (this.Visibility == Visibility.Visible && this.Opacity == 1)
			{
				// Canvas tables are searched before temporary ones, and tables on pages not
				// currently shown can match too.
				foreach (var tableControl in cvTables.Children.Cast<TableControl>())
				{
					if (tableControl.Table?.Name.ToLower() == text)
					{
						e.Handled = true;
						OnTableClicked(tableControl.Table);
						return;
					}
				}

				foreach (TableControl tableControl in spTempTables.Children)
				{
					if (tableControl.Table.Name.ToLower() == text)
					{
						e.Handled = true;
						OnTableClicked(tableControl.Table);
						return;
					}
				}
			}
		}

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.SetResult(null);
        }

        /// <summary>
        /// The name is trimmed, so a name made only of spaces counts as empty. After creation, the
        /// new table feeds a pending swap or transfer, or else becomes the result.
        /// </summary>
        private void AddTempTableButton_Click(object sender, RoutedEventArgs e)
        {
            string tableName = tbTempTableName.Text.Trim();
            if (string.IsNullOrEmpty(tableName))
            {
                ErrorMessageBox.ShowAsync("Temporary Table", "Please enter a name");
                tbTempTableName.Focus();
            }
            else
            {
                Table asyncTableResult = null;
                MainWindow.SalesScreen.ShowKeyboard();
                new Controls.General.AsyncActionDialog
                {
                    ActionMessage = "Adding Temporary Table",
                    FailureMessage = "Failed To Add Temporary Table",
                    Action = () =>
                    {
                        asyncTableResult = Master.Tables.TableClient.CreateTemporaryTable(tableName);
                    },
                    ActionSuccess = () =>
                    {
                        this.ucNewTempTable.Visibility = Visibility.Hidden;
                        // Temporary tables are routed to the side panel, where the scale factors
                        // of 1 are not used.
                        AddTableControl(asyncTableResult, 1, 1);
                        if (_swapTable != null)
                        {
                            SwapTable(asyncTableResult);
                        }
                        else if (_transferItemsTable != null)
                        {
                            ShowTransferItems(asyncTableResult);
                        }
                        else
                            SetResult(asyncTableResult);
                    },
                }.Act();
            }
        }

        private void CloseNewTempTableButton_Click(object sender, RoutedEventArgs e)
        {
            this.ucNewTempTable.Visibility = Visibility.Hidden;
            MainWindow.SalesScreen.HideKeyboard();
        }

        private void TbTempTableName_EnterPressed(object sender, EventArgs e)
        {
            // The handler does not read its event arguments, so null is passed.
            AddTempTableButton_Click(sender, null);
        }

        private void CancelSwapTablesButton_Click(object sender, RoutedEventArgs e)
        {
            StopSwapTables();
        }

        private void CancelTransferItemsButton_Click(object sender, RoutedEventArgs e)
        {
            StopTransferItems();
		}

		private void NewTempTableButton_Click(object sender, RoutedEventArgs e)
		{
            MainWindow.SalesScreen.ShowKeyboard();
			tbTempTableName.Text = CreateNewTempTableName();
			ucNewTempTable.Visibility = Visibility.Visible;
			// The bottom margin lifts the panel above the on-screen keyboard plus 6 pixels.
			ucNewTempTable.Margin = new Thickness(0, 6, 0, MainWindow.SalesScreen.KeyboardHeight + 6);
            // Selecting the suggested name lets typing replace it.
            this.tbTempTableName.SelectAll();
			tbTempTableName.Focus();
		}

		
		/// <summary>
		/// Returns the smallest positive integer not already shown as a temporary table's name
		/// text; e.g. with "1", "2" and "4" present it returns "3".
		/// </summary>
		string CreateNewTempTableName()
		{
			int attempt = 1;
			while (true)
			{
				bool found = false;
				foreach (TableControl tableControl in this.TempTables)
				{
					if (tableControl.nameText.Text == attempt.ToString())
						found = true;

				}

				if (!found)
					break;

				attempt++;
			}

			return attempt.ToString();
		}

		/// <summary>
		/// Rebuilds the temporary panel from scratch and reconciles canvas controls by ID: matching
		/// controls are updated, new tables get controls, and controls whose ID is no longer listed
		/// are removed. Scaling is computed per axis and only ever shrinks. E.g. tables reaching x
		/// = 1200 in a dialog 808 wide give a factor of (808 − 8) / 1200 ≈ 0.667. The page resets
		/// to 0 afterwards.
		/// </summary>
		void LoadTableControls(List<Table> tables)
		{
			List<Table> newTableLayout = new List<Table>();
			List<TableControl> controlsPendingRemoval = new List<TableControl>();

			this.spTempTables.Children.Clear();

            // Removals are decided before any controls are added, so new controls are never
            // checked against the list.
            foreach (TableControl item in cvTables.Children)
            {
                bool found = false;
                foreach (var table in tables)
                {

                    if (item.Table.ID == table.ID)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                    controlsPendingRemoval.Add(item);
			}

			Double horizontalScaleFactor = 1;
			Double verticalScaleFactor = 1;
			int width = tables == null || tables.Count == 0 ? 0 : tables.Max(t => t.X + t.Width);
			int height = tables == null || tables.Count == 0 ? 0 : tables.Max(t => t.Y + t.Height);
			int margins = 8;
			// When the temporary panel is shown, 76 pixels of height are kept free for it.
			int scrollOffsetFromCentre = this.spTempTables.Visibility == Visibility.Visible ? 76 : 0;

			if (width > ActualWidth - margins)
				horizontalScaleFactor = (ActualWidth - margins) / width;

			if (height > ActualHeight - scrollOffsetFromCentre)
				verticalScaleFactor = (ActualHeight - scrollOffsetFromCentre) / height;

			// A factor of 0 or less, when the dialog is smaller than the margin, or above 1 falls
			// back to 1.
			if (horizontalScaleFactor <= 0 || horizontalScaleFactor > 1)
				horizontalScaleFactor = 1;

			if (verticalScaleFactor <= 0 || verticalScaleFactor > 1)
				verticalScaleFactor = 1;

			// New tables listed
			foreach (var table in tables)
			{
				Boolean found = false;
				// Non-clickable tables get no control from this loop.
				if (table.Type == Table.TableType.NonClickableType)
					continue;

				if (table.Type == Table.TableType.Temp)
				{
					AddTempTableControl(table);
					continue;
				}

				foreach (TableControl item in cvTables.Children)
				{
					if (item.Table.ID == table.ID)
					{
						found = true;
						UpdateTableControl(item, table, horizontalScaleFactor, verticalScaleFactor);
						break;
					}
				}

				if (!found)
					newTableLayout.Add(table);
			}

			foreach (Table t in newTableLayout)
			{
				AddTableControl(t, horizontalScaleFactor, verticalScaleFactor);
			}

			foreach (TableControl item in controlsPendingRemoval)
				cvTables.Children.Remove(item);
			Page = 0;
			DoPagerLogic();
		}

		public TableControl AddTableControl(Table table, double xScaleFactor, double yScaleFactor)
		{
			// If this is a temporary table it gets a special control
			if (table.Type == Table.TableType.Temp)
			{
				AddTempTableControl(table);
				return null;

			}

			TableControl item = new TableControl(table);
			// The handler reads the sender's current Table, so it follows later UpdateTable calls.
			item.Clicked += (s, e) => OnTableClicked((s as TableControl)?.Table);
			item.SwapClicked += (s, e) => StartSwapTables(s as TableControl);
			item.TransferItemsClicked += (s, e) => StartTransferItems(s as TableControl);
			item.UnlockClicked += (s, e) => UnlockTable((s as TableControl)?.Table);

			UpdateTableControl(item, table, xScaleFactor, yScaleFactor);

			cvTables.Children.Add(item);

			return item;
		}

		/// <summary>
		/// Temporary controls are stacked in the panel without coordinates, always hide the people
		/// indicator, and are the only controls that can be deleted.
		/// </summary>
		private void AddTempTableControl(Table table)
		{
			// Add a new button for a temp table

			TableControl temporaryTableControl = new TableControl(table);
			temporaryTableControl.MinWidth = 60; // Min width (will grow as name grows)
			temporaryTableControl.Height = 60; 
			// Unlike canvas controls, this handler captures the Table object passed in when the
			// control was created.
			temporaryTableControl.Clicked += (s,e) => OnTableClicked((table));
			temporaryTableControl.SwapClicked += (s, e) => StartSwapTables(s as TableControl);
            temporaryTableControl.TransferItemsClicked += (s, e) => StartTransferItems(s as TableControl);
            temporaryTableControl.DeleteClicked += (s, e) => DeleteTempTable(s as TableControl);
            temporaryTableControl.UnlockClicked += (s, e) => UnlockTable((s as TableControl)?.Table);

            temporaryTableControl.Margin = new Thickness(3, 0, 3, 3);
			temporaryTableControl.CanMove = true;
			temporaryTableControl.CanDelete = true;
			
			temporaryTableControl.Locked = table.Locked;
			temporaryTableControl.PeopleVisible = false;
			temporaryTableControl.CheckMessageVisibile = table.ShowCheck;
			temporaryTableControl.nameText.Margin = new Thickness(10, 0, 10, 0);

			spTempTables.Children.Add(temporaryTableControl);
		}

		/// <summary>
		/// Ignores non-temporary tables and asks for confirmation before starting the deletion.
		/// </summary>
		private void DeleteTempTable(TableControl tableControl)
		{
            if (tableControl?.Table == null)
                return;
            if (tableControl.Table.Type != Table.TableType.Temp)
                return;

            DeleteMessageBox.ShowAsync("Delete Temporary Table", "Are you sure you want to delete this temporary table?",
                "Delete Temporary Table", "Keep Table", () => DeleteTemporaryTable(tableControl));

		}

        private void DeleteTemporaryTable(TableControl tableControl)
        {
            // Captured before the async work so the later deletion step uses this ID.
            var tableId = tableControl.Table.ID;
            Sale temporarySale = null;

            new Controls.General.AsyncActionDialog
            {
                FadeAnimation = false,
                ActionMessage = "Deleting Temporary Table",
                FailureMessage = "Error Deleting Temporary Table",
                Action = () =>
                {
					// Recall the table to see if it has items
					temporarySale = Master.Tables.TableClient.Recall(tableControl.Table.ID, Legacy.BusinessLogic.Settings.LocalSettings.Values.PointName);

					// Unlock the table
					Master.Tables.TableClient.UnlockTable(tableControl.Table.ID);
				},
                ActionSuccess = () =>
                {
                    // A table with items needs a second confirmation; an empty one is deleted
                    // right away.
                    if (temporarySale.Items?.Count > 0)
                    {
                        DeleteMessageBox.ShowAsync("Temporary Table Has Items", "Are you sure you want to delete a table with items on it?", "Delete Table With Items",
                            "Keep Table", () => ActualDeleteTempTable(tableId, tableControl));
                    }
                    else
                        ActualDeleteTempTable(tableId, tableControl);


                },
            }.Act();
        }

        private void ActualDeleteTempTable(int tableId, TableControl tableControl)
        {
            new Controls.General.AsyncActionDialog
            {
                FadeAnimation = false,
                ActionMessage = "Deleting Temporary Table",
                FailureMessage = "Error Deleting Temporary Table",
                Action = () =>
                {
                    Master.Tables.TableClient.DeleteTemporaryTable(tableId);
                },
                ActionSuccess = () =>
                {
                    // The control may already be gone if the panel was rebuilt in the meantime.
                    if (this.spTempTables.Children.Contains(tableControl))
                        this.spTempTables.Children.Remove(tableControl);

                    // If the sales screen has this table recalled, a new sale is started.
                    if (MainWindow.SalesScreen.RecallTable?.ID == tableId)
                        MainWindow.SalesScreen.NewSale();
                },
            }.Act();
        }

        private void UnlockTable(Table table)
        {
            if (table == null)
                return;

            // The unlock runs only after the user confirms the warning.
            ConfirmMessageBox.ShowAsync("Are you sure you want to unlock the table " + table.Name,
                "Forcefully unlocking a table may cause loss of items, payments and more.",
				"Unlock Table",
				() => new Controls.General.AsyncActionDialog
				{
					ActionMessage = "Unlocking Table",
					FailureMessage = "Failed To Unlock Table",
					Action = () =>
					{
						Master.Tables.TableClient.UnlockTable(table.ID);
						// Runs inside the async action, so the refreshed lock state is posted to
						// the UI through ReloadTables.
						ReloadTables();
					},
					ActionSuccess = () =>
					{ }
				}.Act(),
				null,
				"Cancel");
		}

		/// <summary>
		/// Size and position use the same scale factors; e.g. X = 300 and Width = 100 at a factor
		/// of 0.5 give left 150 and width 50. Non-clickable controls stay visible but ignore hit
		/// tests, and only controls on the current page are shown.
		/// </summary>
		private void UpdateTableControl(TableControl item, Table table, double xScaleFactor, double yScaleFactor)
		{
			item.Width = table.Width * xScaleFactor;
            item.Height = table.Height * yScaleFactor;
            item.CanMove = true;

			item.Locked = table.Locked;
			item.PeopleVisible = table.HasItems;
			item.GuestCount = table.GuestCount;
			item.CheckMessageVisibile = table.ShowCheck;
			item.UpdateTable(table);

			item.IsHitTestVisible = !item.IsNonClickableType;
			item.Visibility = (table.Page == this.Page ? Visibility.Visible : Visibility.Collapsed);

            Canvas.SetLeft(item, table.X * xScaleFactor);
            Canvas.SetTop(item, table.Y * yScaleFactor);
        }

	}
}
