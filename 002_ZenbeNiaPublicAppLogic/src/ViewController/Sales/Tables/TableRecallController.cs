/*
 * Runs the table picker screen. When the view shows, it loads the current store's tables and the
 * live table data from TableClientX, then builds one button per regular table and per temporary
 * table. Regular buttons are laid out scaled to the view and split across pages. A 10-second timer
 * then refreshes each button's balance, lock state and menu on a background task, and pushes the
 * changes through View.UpdateUi. A tap recalls the table's sale and raises TableSelected. If a
 * Swap, Transfer or Merge mode was picked from a button's context menu, the tap instead acts on
 * the marked source table and the tapped table. Each menu action calls the table manager and then
 * reloads every table, which rebuilds both button lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Tables
{
    /// <summary>
    /// State is shared across UI callbacks and timer-driven refreshes. The button lists, _tables
    /// and the mode fields are replaced or changed only inside UpdateUi callbacks or UI event
    /// handlers.
    /// </summary>
    public class TableRecallController : ViewControllerBase<ITableRecallView>
    {
        private readonly ITableManager _tableManager;
        private readonly ISyncService _syncService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IStoreManager _storeManager;
        private readonly ISystemSettings _systemSettings;
        private readonly ISaleManager _saleManager;
        /// <summary>
        /// Read once, from the business profile, when the controller is built. Later changes to
        /// that setting are not seen until a new controller is created.
        /// </summary>
        private readonly bool _tempTablesEnabled;

        /// <summary>
        /// Buttons for regular tables: the only ones positioned by LayoutButtons and the only ones
        /// paged. Temporary table buttons are kept separately in _tempButtons.
        /// </summary>
        private readonly List<ITableButton> _buttons = new List<ITableButton>();
        private readonly List<ITableButton> _tempButtons = new List<ITableButton>();
        private readonly Logging.ILogger _log = LogManager.Get<TableRecallController>();
        /// <summary>
        /// Created by StartRefreshTimer on every table load and torn down on close. Only one timer
        /// exists at a time, because StartRefreshTimer stops the previous one first.
        /// </summary>
        private Timer _refreshTimer;
        /// <summary>
        /// None means a tap recalls the table's sale. The other modes make the next tap act on the
        /// pair formed with _modeTableButton.
        /// </summary>
        private TableRecallMode _mode = TableRecallMode.None;
        /// <summary>
        /// Source table of a pending Swap, Transfer or Merge. It is set by SetMode and drawn
        /// partially visible while the mode is active.
        /// </summary>
        private ITableButton _modeTableButton;
        /// <summary>
        /// Stops a timer tick from starting a second fetch while one is still awaiting table data.
        /// </summary>
        private bool _refreshing;
        /// <summary>
        /// Starts true and becomes false only at the end of ViewLoaded. Refresh checks it after its
        /// await so that data arriving after close is dropped.
        /// </summary>
        private bool _viewClosed = true;
        /// <summary>
        /// Every table of the current store, including types that get no button. It is used only to
        /// find the page range in OnPageChange; it is null until the first load.
        /// </summary>
        private List<Model.Table> _tables;
        public TableRecallController(IViewService viewService, IMessageBox messageBox, ITableManager tableManager, ISyncService syncService, IDeviceInfo deviceInfo, IStoreManager storeManager, ISystemSettings systemSettings, ISaleManager saleManager) : base(viewService, messageBox)
        {
            _tableManager = tableManager;
            _syncService = syncService;
            _deviceInfo = deviceInfo;
            _storeManager = storeManager;
            _systemSettings = systemSettings;
            _saleManager = saleManager;
            _tempTablesEnabled = syncService.BusinessProfile.HasSetting(BusinessSettings.TemporaryTables);
        }

        /// <summary>
        /// Raised after a successful recall with the table, its sale and its limit. The limit is
        /// null when there is none, and always null for a just-created temporary table.
        /// </summary>
        public Action<Model.Table, Sale, decimal?> TableSelected { get; set; }

        protected override void ViewLoaded()
        {
            _tables = null;
            // With _tables null, this only hides the page arrows. Paging becomes active after
            // LoadTablesAsync sets Page again.
            this.Page = 0;

            View.SizeChangedEvent += (s, e) => LayoutButtons();
            View.Back.Clicked += (s, e) => PopViewController();
            View.TempTablesVisible = false;
            View.AddTempTable.Text = _deviceInfo.Platform == Platforms.Android ? "Add Temporary Table" : "Temporary Table";
            View.AddTempTable.Visible = false;
            View.AddTempTable.Clicked += NewTempTable_Clicked;
            View.ModeMessage.Visible = false;
            View.CancelMode.Visible = false;
            View.CancelMode.Clicked += (s, e) => SetMode(TableRecallMode.None);
            View.PageLeft.Clicked += (s, e) => Page--;
            View.PageRight.Clicked += (s, e) => Page++;
            View.Overview.Text = @"Overview";
            View.Overview.Clicked += (s, e) => PushViewController<TableOverviewController>(true);
            View.Title = "Tables";
            // Cleared only after every handler is attached, so a refresh cannot update a view that
            // is half wired.
            _viewClosed = false;
        }

        public override void ViewClosed()
        {
            base.ViewClosed();
            // The timer must be stopped on close, or ticks would keep fetching table data for a
            // view that is gone.
            StopRefreshTimer();
            _viewClosed = true;
        }

        private void StartRefreshTimer()
        {
            StopRefreshTimer();
            // Interval is in milliseconds, so the table states are polled every 10 seconds.
            _refreshTimer = new Timer(10000);
            _refreshTimer.Elapsed += RefreshTimer_Elapsed;
            _refreshTimer.Start();
        }

        private void StopRefreshTimer()
        {
            // Safe to call repeatedly: once disposed, the field is null and later calls return
            // here.
            if (_refreshTimer == null) return;
            _refreshTimer.Elapsed -= RefreshTimer_Elapsed;
            _refreshTimer.Stop();
            _refreshTimer.Dispose();
            _refreshTimer = null;
        }

        private void RefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Refresh is async void, so Task.Run only starts it. The timer handler returns at
            // once, and the fetch continues on the thread pool.
            Task.Run((Action) Refresh);
        }

        /// <summary>
        /// Fetches fresh table data and updates the existing buttons in place, adding buttons for
        /// new temporary tables. Unlike LoadTablesAsync, it does not clear or rebuild the lists. It
        /// also runs as the Closed callback of the transfer screen.
        /// </summary>
        private async void Refresh()
        {
            try
            {
                // If a previous tick is still awaiting data, this tick is skipped rather than
                // queued.
                if (_refreshing) return;
                try
                {
                    _refreshing = true;
                    var tableDataTask = TableClientX.GetTableDataAsync();
                    var tableData = await tableDataTask;
                    // The view may have closed during the await. Touching its controls then would
                    // act on a disposed screen, so the result is discarded.
                    if (_viewClosed)
                    {
                        _refreshing = false;
                        return;
                    }

                    // Button properties are UI state, so the update is marshalled through the view
                    // rather than applied on the thread-pool thread.
                    View.UpdateUi(() => RefreshButtons(tableData));
                }
                catch (Exception ex)
                {
                    _log.Exception("Error running table refresh", ex);
                }
                finally
                {
                    _refreshing = false;
                }
            }
            catch
            {
            }
        }

        private void RefreshButtons(TableDataResult tableData)
        {
            // Union yields each button once, even if the same reference were in both lists. The
            // table objects already on the buttons are kept; only their data is replaced.
            foreach (var tableButton in _buttons.Union(_tempButtons))
            {
                var tableDatum = tableData.ForTable(tableButton.Table);

                RefreshButton(tableButton, tableDatum, tableButton.Table);
            }

            // A temporary table that another device created since the last load gets a new button
            // here. Tables that already have one are matched by Id and left alone.
            foreach (var tempTable in tableData.TemporaryTables)
            {
                var tableButton = _tempButtons.FirstOrDefault(tb => tb.Table.Id == tempTable.Id);
                var tableDatum = tableData.ForTable(tempTable);

                if (tableButton == null) AddTempTableButton(tempTable, tableDatum);
            }
        }
        private void NewTempTable_Clicked(object sender, EventArgs e)
        {
            // Suggests the next number after the highest numeric temporary table name. For
            // example, names 3, 7 and Bar suggest 8, and no temporary tables suggests 1.
            var nextNumber = GetCurrentTempTableNumber() + 1;
            var flags = new TextEntryFlags
            {
                Title = @"Temporary Table Name",
                Text = nextNumber.ToString(),
                CanCancel = true,
                Multiline = false,
                SelectAll = true,
                AllowBlank = false
            };
            ViewService.ShowTextEntry(flags, TempTableAccepted);
        }

        /// <summary>
        /// Names that are not integers are skipped, so only numeric names affect the suggestion.
        /// The result is 0 when no name parses.
        /// </summary>
        private int GetCurrentTempTableNumber()
        {
            var number = 0;
            if (_tempButtons == null || _tempButtons.Count == 0) return number;
            foreach (var button in _tempButtons)
            {
                if (int.TryParse(button.Table.Name, out var tableNumber) && tableNumber > number)
                {
                    number = tableNumber;
                }
            }

            return number;
        }

        private void TempTableAccepted(string name)
        {
            // Cancel or an empty entry creates nothing.
            if (string.IsNullOrEmpty(name)) return;
            Model.Table table = null;
            Sale tableSale = null;

            // Creates the table and then recalls it, so the caller gets a sale straight away. Both
            // results are captured in locals that the later callback reads.
            RunAsyncUiTask(async () =>
                {
                    table = await _tableManager.CreateTemporaryTableAsync(name);
                    tableSale = await _tableManager.Recall(table);
                }, @"Creating Temporary Table", @"Failed To Create Temporary Table",
                null,
                () =>
                {
                    // Only when both the table and its sale were produced does the screen close
                    // and hand them to TableSelected.
                    if (table == null || tableSale == null) return;
                    UpdateUi(() =>
                    {
                        PopViewController();
                        TableSelected?.Invoke(table, tableSale, null);
                    });
                },
                true
            );
        }

        public override void ViewWillShow()
        {
            base.ViewWillShow();
            // Tables are reloaded on every show, not only the first, so returning from a sale or
            // from the overview shows current state.
            LoadTables();
        }

        private void LoadTables()
        {
            // If loading fails, the lambda passed here pops this screen, so the user is not left
            // on an empty table map.
            RunAsyncUiTask(LoadTablesAsync, @"Loading Tables", @"Failed To Load Tables",
                () => UpdateUi((Action) PopViewController), null, true);
        }

        private async Task LoadTablesAsync()
        {
            // Table definitions come from the table manager, filtered to the current store. Live
            // state, such as sales, locks, names, limits and temporary tables, comes separately
            // from TableClientX.
            _tables = _tableManager.GetTables().Where(t => t.StoreId == _storeManager.CurrentStoreId).ToList();
            var tableDataTask = TableClientX.GetTableDataAsync();
            var tableData = await tableDataTask;

            View.UpdateUi(() =>
            {
                // Both lists and both view areas are cleared before rebuilding. Without this,
                // every reload after a menu action would stack duplicate buttons.
                _tempButtons.Clear();
                _buttons.Clear();
                View.ClearTables();
                View.ClearTempTables();

                var tempTables = tableData.TemporaryTables;
                // Only entries of type Temp become temporary buttons. When the data has no
                // temporary tables, the temporary section is hidden; AddTempTableButton shows it
                // again when it adds one.
                if (tempTables != null && tempTables.Count > 0)
                {
                    foreach (var table in tempTables.Where(t => t.Type == TableType.Temp))
                    {
                        var td = tableData.TableData.FirstOrDefault(ts => ts.TableId == table.Id);
                        AddTempTableButton(table, td);
                    }
                }
                else
                {
                    View.TempTablesVisible = false;
                }

                // The add button depends only on the business setting, so it can show even while
                // the temporary section is hidden.
                View.AddTempTable.Visible = _tempTablesEnabled;

                // Temp, Tablet and Takeaway tables get no button on the map. They still count in
                // _tables for paging.
                foreach (var table in _tables.Where(
                             t => t.Type != TableType.Temp && t.Type != TableType.Tablet &&
                                  t.Type != TableType.Takeaway))
                {
                    var tableDatum = tableData.TableData.FirstOrDefault(ts => ts.TableId == table.Id);
                    var tableButton = View.CreateTableButton();
                    tableButton.Clicked += Button_TableClicked;
                    // A new button has no data, so RefreshButton fills its table, text, balance,
                    // menu and page visibility before it is stored.
                    RefreshButton(tableButton, tableDatum, table);
                    _buttons.Add(tableButton);
                }

                LayoutButtons();
                // Restarting here means each reload, including those after rename, limit or delete
                // actions, resets the 10-second countdown.
                StartRefreshTimer();
                // Going through the property recomputes the page arrows and button visibility now
                // that _tables is filled.
                this.Page = 0;
            });
        }

        /// <summary>
        /// Used both by the full reload and by the periodic refresh when an unknown temporary table
        /// appears. Either way, the temporary section becomes visible.
        /// </summary>
        private void AddTempTableButton(Model.Table table, TableDataX tableData)
        {
            var tableButton = View.CreateTempTableButton();
            tableButton.Clicked += Button_TableClicked;
            RefreshButton(tableButton, tableData, table);
            _tempButtons.Add(tableButton);
            View.TempTablesVisible = true;
        }

        private async void DeleteTemporaryTable(ITableButton button)
        {
            try
            {
                var answer = await MessageBox.ShowQuestion(@"Delete Temporary Table",
                    @"Are you sure you want to delete this temporary table?",
                    @"Keep", @"Delete", null, MessageBoxButtonStyle.Destructive);
                // The first button is Keep, so choosing it cancels. The delete goes ahead only if
                // every question is answered Delete.
                if (answer == MessageBoxButton.Button1) return;
                // A second warning appears only when the table's current sale has items.
                if (button.HasItems)
                {
                    answer = await MessageBox.ShowQuestion(@"Unpaid Sale",
                        @"This temporary table has an unpaid sale. Are you sure you want to delete it?",
                        @"Keep", @"Delete", null, MessageBoxButtonStyle.Destructive);
                    if (answer == MessageBoxButton.Button1) return;
                }

                // After deleting, all tables are reloaded so that the deleted table's button goes
                // away.
                await RunAsyncUiTaskAsync(async () =>
                    {
                        await _tableManager.DeleteTemporaryTableAsync(button.Table);
                        await LoadTablesAsync();
                    }, @"Deleting Temporary Table", @"Failed To Delete Temporary Table",
                    null, null,
                    true);
            }
            catch
            {
            }
        }

        private async void UnlockTable(ITableButton button)
        {
            try
            {
                var answer = await MessageBox.ShowQuestion(@"Unlock Table",
                    @"Are you sure you want to unlock this table?" + Environment.NewLine + @"This may cause a loss of data.",
                    @"Keep Lock", @"Unlock", null, MessageBoxButtonStyle.Destructive);
                // Button1 is Keep Lock; only Unlock goes on to the unlock call and the reload.
                if (answer == MessageBoxButton.Button1) return;

                await RunAsyncUiTaskAsync(async () =>
                    {
                        await _tableManager.UnLockAsync(button.Table);
                        await LoadTablesAsync();
                    }, @"Unlocking Table", @"Failed To Unlock Table",
                    null, null,
                    true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds every visible property of a button from its table and its data. A null
        /// tableData, meaning the table has no live state, gives no items, no guests, unlocked, no
        /// data name and no balance.
        /// </summary>
        private void RefreshButton(ITableButton button, TableDataX tableData, Model.Table table)
        {
            button.Table = table;
            button.Data = tableData;
            // True only when a sale exists and has at least one item. A missing sale or a null
            // items array both count as empty.
            button.HasItems = (tableData?.Sale?.Items ?? Array.Empty<SaleItem>()).Length > 0;
            button.Guests = tableData?.Sale?.Guests;
            button.Locked = (tableData?.Locked ?? false);
            // Only Square, Round and Temp tables can be tapped. Other table types are drawn on the
            // map but disabled.
            button.Enabled = table.Type == TableType.Square ||
                             table.Type == TableType.Round ||
                             table.Type == TableType.Temp;
            // A data name, when present, appears on a second line under the table's own name.
            button.Text = string.IsNullOrEmpty(tableData?.Name) ? table.Name : table.Name + Environment.NewLine + tableData.Name;

            // The sale total, or zero when there is no data or no sale. The total is calculated
            // locally from the sale by SaleCalculator.
            var total = (tableData != null
                ? tableData.Sale != null
                    ? SaleCalculator.TotalAmount(tableData.Sale)
                    : (decimal?) null
                : (decimal?) null) ?? decimal.Zero;

            // With a limit, both amounts always show, even a zero total. For example, a sale of
            // 12.50 on a 50 limit shows the two formatted amounts separated by a slash. Without a
            // limit, the balance shows only when the total is above zero.
            if (tableData != null && tableData.Limit != null)
            {
                button.Balance.Text = $@"{Finance.Format(total)} / {Finance.Format(tableData.Limit.Value)}";
                button.Balance.Visible = true;
            }
            else if (total > decimal.Zero)
            {
                button.Balance.Text = Finance.Format(total);
                button.Balance.Visible = true;
            }
            else
            {
                button.Balance.Visible = false;
            }

            RefreshButtonMenu(button, tableData);
            RefreshVisible(button);
        }

        private void RefreshButtonMenu(ITableButton button, TableDataX tableData)
        {
            // The Add Name label appears only for non-temporary tables with no data name.
            // Temporary tables always offer Rename, because their name is the table name itself.
            var addName = string.IsNullOrEmpty(tableData?.Name) && button.Table.Type != TableType.Temp;
            var menuItems = new List<ContextMenuItem>
            {
                new ContextMenuItem(ButtonIcon.Rename, addName ? @"Add Name" : @"Rename", () => Rename(button)),
                new ContextMenuItem(ButtonIcon.Swap, @"Swap", () => SetMode(TableRecallMode.Swap, button)),
                new ContextMenuItem(ButtonIcon.Transfer, @"Transfer", () => SetMode(TableRecallMode.Transfer, button)),
                new ContextMenuItem(ButtonIcon.Merge, @"Merge", () => SetMode(TableRecallMode.Merge, button))
            };
            if ((button.Data?.Locked ?? false) && !PermissionsHelper.HasPointSetting(_syncService, PointSettings.AllowUnlockTables))
                menuItems.Add(new ContextMenuItem(ButtonIcon.Unlock, @"Unlock", () => UnlockTable(button)));
            // Exactly one of the two limit branches applies: Add Limit when none is set, or Edit
            // and Remove when one is.
            if (tableData?.Limit == null)
                menuItems.Add(new ContextMenuItem(ButtonIcon.Add, @"Add Limit", () => AddLimit(button)));

            if (tableData?.Limit != null)
            {
                menuItems.Add(new ContextMenuItem(ButtonIcon.Edit, @"Edit Limit", () => AddLimit(button, tableData.Limit.Value)));
                menuItems.Add(new ContextMenuItem(ButtonIcon.CrossCircle, @"Remove Limit", () => RemoveLimit(button)));
            }

            // Only temporary tables can be deleted from the menu.
            if (button.Table.Type == TableType.Temp)
                menuItems.Add(new ContextMenuItem(ButtonIcon.Trash, @"Delete", () => DeleteTemporaryTable(button)));

            button.Menu = menuItems;
        }

        private void Rename(ITableButton button)
        {
            // For a temporary table the entry starts from the table's own name; for any other
            // table it starts from the data name. A blank entry is accepted and passed on to
            // RenameTableAsync.
            var flags = new TextEntryFlags
            {
                Title = @"Table Name",
                Text = button.Table.Type == TableType.Temp ? button.Table.Name : button.Data?.Name ?? string.Empty,
                CanCancel = true,
                Multiline = false,
                SelectAll = true,
                AllowBlank = true
            };
            // The new name is sent to the table manager, and then all tables reload so that button
            // text and menu labels reflect it.
            ViewService.ShowTextEntry(flags, async result =>
            {
                await RunAsyncUiTaskAsync(async () =>
                {
                    await _tableManager.RenameTableAsync(button.Table, result);
                    await LoadTablesAsync();

                }, @"Renaming Table", @"Failed To Rename Table",
                    null, null,
                    true);
            });
        }

        private void AddLimit(ITableButton button, decimal? currentValue = null)
        {
            var flags = TextEntryFlags.Monetary(_systemSettings, @"Enter Limit Amount");
            flags.CanCancel = true;
            flags.AcceptButtonText = "Set Limit";
            // When editing, the current limit is prefilled without the currency symbol and fully
            // selected, so typing replaces it.
            flags.Text = currentValue == null ? string.Empty : Finance.FormatWithoutCurrency(currentValue.Value);
            flags.SelectAll = currentValue != null;

            ViewService.ShowTextEntry(flags, async result =>
            {
                // The entry is parsed with decimal.TryParse. If that fails, an error shows and the
                // prompt reopens, now without the previous limit prefilled.
                if (!decimal.TryParse(result, out var limit))
                {
                    await MessageBox.ShowMessage("Error", "Please enter a valid amount");
                    AddLimit(button);
                    return;
                }
                await RunAsyncUiTaskAsync(async () =>
                {
                    await _tableManager.AddTableLimitAsync(button.Table, limit);
                    await LoadTablesAsync();
                }, @"Adding Table Limit", @"Failed To Add Table Limit",
                    null, null,
                    true);
            });
        }

        private async void RemoveLimit(ITableButton button)
        {
            try
            {
                var answer = await MessageBox.ShowQuestion(@"Remove Limit",
                    @"Are you sure you want to remove the limit on this table?",
                    @"Keep Limit", @"Remove Limit", null, MessageBoxButtonStyle.Destructive);
                // Button1 is Keep Limit, so only Remove Limit reaches the table manager.
                if (answer == MessageBoxButton.Button1) return;

                await RunAsyncUiTaskAsync(async () =>
                    {
                        await _tableManager.RemoveTableLimitAsync(button.Table);
                        await LoadTablesAsync();
                    }, @"Removing Table Limit", @"Failed To Remove Table Limit",
                    null, null,
                    true);
            }
            catch
            {
            }
        }

        private void RefreshVisible(ITableButton button)
        {
            // A button shows only when its table's Page equals the current page.
            button.Visible = this.Page == button.Table.Page;
        }

        private async void Button_TableClicked(ITableButton tableButton)
        {
            try
            {
                // Tapping the table whose sale is already open just closes the picker, without
                // recalling again.
                if (_saleManager.Table != null && _saleManager.Table.Id == tableButton.Table.Id)
                {
                    PopViewController();
                    return;
                }

                // Locked tables are rejected before mode handling, so a locked table can be
                // neither recalled nor used as a swap, transfer or merge target.
                if (tableButton.Data?.Locked ?? false)
                {
                    await MessageBox.ShowMessage("Error", @"Table is locked by " + tableButton.Data.LockedBy);
                    return;
                }

                // In a pair mode, the tap picks the second table. The button stored by SetMode is
                // always the source.
                if (_mode == TableRecallMode.Swap)
                {
                    SwapTable(_modeTableButton, tableButton);
                    return;
                }

                if (_mode == TableRecallMode.Transfer)
                {
                    // The transfer screen is given both tables. When it closes, it runs Refresh so
                    // that the moved items show on both buttons.
                    PushViewController<TableItemTransferController>(vc =>
                    {
                        vc.FromTable = _modeTableButton.Table;
                        vc.ToTable = tableButton.Table;
                        vc.Closed = Refresh;
                    }, true);
                    // Transfer mode ends as soon as the transfer screen opens; it does not wait
                    // for its outcome.
                    SetMode(TableRecallMode.None);
                    return;
                }

                if (_mode == TableRecallMode.Merge)
                {
                    MergeTable(_modeTableButton, tableButton);
                    return;
                }

                LoadTableSale(tableButton);
            }
            catch
            {
            }
        }

        private void SwapTable(ITableButton from, ITableButton to)
        {
            // Tapping the source table again does nothing, and swap mode stays active.
            if (from == to) return;

            RunAsyncUiTask(async () =>
                {
                    await _tableManager.SwapAsync(from.Table.Id, to.Table.Id);
                    // On success, the mode is cleared and all tables reload. On failure, the mode
                    // stays set, so the user can try another table or cancel.
                    UpdateUi(() =>
                    {
                        SetMode(TableRecallMode.None);
                        LoadTables();
                    });
                },
                @"Swapping Tables", @"Failed To Swap Tables",
                null,
                null,
                true);
        }

        private void MergeTable(ITableButton from, ITableButton to)
        {
            // As with swap, choosing the same table twice is ignored and merge mode stays active.
            if (from == to) return;

            RunAsyncUiTask(async () =>
                {
                    await _tableManager.MergeAsync(from.Table.Id, to.Table.Id);
                    UpdateUi(() =>
                    {
                        SetMode(TableRecallMode.None);
                        LoadTables();
                    });
                },
                "Merging Tables",
                "Failed To Merge Tables",
                null,
                null,
                true);
        }

        private void LoadTableSale(ITableButton tableButton)
        {
            Sale tableSale = null;

            RunAsyncUiTask(async () =>
                {
                    tableSale = await _tableManager.Recall(tableButton.Table);
                }, @"Loading Table", @"Failed To Load Table",
                null,
                () =>
                {
                    // If the recall produced no sale, the screen stays open and TableSelected is
                    // not raised.
                    if (tableSale == null) return;

                    PopViewController();
                    // The screen closes before TableSelected is raised. The limit comes from the
                    // data the button had at the time of the tap.
                    TableSelected?.Invoke(tableButton.Table, tableSale, tableButton.Data?.Limit);
                },
                true
            );

        }

        private void LayoutButtons()
        {
            // Layout needs a measured view and at least one regular button, since Max would throw
            // on an empty list.
            if (View.Height == 0 || View.Width == 0 || _buttons.Count == 0) return;

            // The map extent is the furthest right and bottom edges of any table, on any page, so
            // all pages share one scale.
            var totalWidth = _buttons.Max(b => b.Table.GetRect().Right);
            var totalHeight = _buttons.Max(b => b.Table.GetRect().Bottom);

            var ratioWidth = 1f;
            var ratioHeight = 1f;

            // Each ratio is computed only when the map overflows that dimension. For example, a
            // map 1200 wide and 600 high in an 800 by 800 view gives a width ratio of about 0.667
            // and a height ratio of 1.
            if (totalWidth > View.Width) ratioWidth = (float) View.Width / totalWidth;
            if (totalHeight > View.Height) ratioHeight = (float) View.Height / totalHeight;

            // The smaller ratio is used for both axes and capped at 1, so the map keeps its aspect
            // ratio and is never enlarged. In the example, a table at X 300 moves to X 200.
            var ratio = 1f;
            if (ratioWidth < ratio) ratio = ratioWidth;
            if (ratioHeight < ratio) ratio = ratioHeight;

            foreach (var tableButton in _buttons)
            {
                // A button whose table rectangle cannot be read or placed is skipped, so the
                // others still get laid out.
                try
                {
                    var rect = tableButton.Table.GetRect();
                    tableButton.SetPosition((int) (rect.X * ratio), (int) (rect.Y * ratio),
                        (int) (rect.Width * ratio), (int) (rect.Height * ratio));
                }
                catch
                {
                }
            }
        }

        private int _page;

        private int Page
        {
            get => _page;
            set
            {
                // Any assignment, including Page++ and Page-- from the arrows, goes through
                // OnPageChange. That method may override the value back to 0.
                _page = value;
                OnPageChange();
            }
        }

        private void OnPageChange()
        {
            // With no tables, paging is off: the page is forced to 0 and both arrows are hidden.
            if (_tables == null || _tables.Count == 0)
            {
                _page = 0;
                View.PageLeft.Visible = false;
                View.PageRight.Visible = false;
                return;
            }

            var minimum = _tables.Min(t => t.Page);
            var maximum = _tables.Max(t => t.Page);

            // When every table is on page 0, there is nothing to page between, so the arrows stay
            // hidden.
            if (minimum == 0 && maximum == 0)
            {
                _page = 0;
                View.PageLeft.Visible = false;
                View.PageRight.Visible = false;
                return;
            }

            // Only regular buttons are shown or hidden by page; temporary buttons keep their own
            // visibility.
            foreach (var tableButton in _buttons ?? new List<ITableButton>())
            {
                RefreshVisible(tableButton);
            }
            
            View.PageLeft.Visible = true;
            View.PageRight.Visible = true;
            // The arrows are disabled at the bounds, 0 and the highest table page, which keeps
            // Page inside that range.
            View.PageLeft.Enabled = Page > 0;
            View.PageRight.Enabled = Page < maximum;
        }

        private async void SetMode(TableRecallMode mode, ITableButton table = null)
        {
            try
            {
                // The highlight on the previous source button is removed before the new mode
                // replaces it.
                if (_modeTableButton != null) _modeTableButton.PartiallyVisible = false;
                _mode = mode;
                // Mode and source are stored before the checks below. The None case and the
                // open-table case then clear them again as needed.
                _modeTableButton = table;

                // None is also used by the Cancel button and after each completed pair action, so
                // it hides both the cancel button and the message.
                if (mode == TableRecallMode.None)
                {
                    View.CancelMode.Visible = false;
                    View.ModeMessage.Visible = false;
                    return;
                }

                // With a table open, the mode is reset and only the message is shown, and no
                // highlight or cancel button appears.
                if (_saleManager.Table != null)
                {
                    _mode = TableRecallMode.None;
                    _modeTableButton = null;
                    await MessageBox.ShowMessage("Error", $@"Cannot {mode} when a table is open.");
                    return;
                }

                // Each pair mode marks its source button and shows a Cancel button and a prompt
                // naming the action.
                if (mode == TableRecallMode.Swap)
                {
                    table.PartiallyVisible = true;
                    View.CancelMode.Visible = true;
                    View.CancelMode.Text = @"Cancel";
                    View.ModeMessage.Visible = true;
                    View.ModeMessage.Text = @"Select a table to swap with";
                    return;
                }

                if (mode == TableRecallMode.Transfer)
                {
                    table.PartiallyVisible = true;
                    View.CancelMode.Visible = true;
                    View.CancelMode.Text = @"Cancel";
                    View.ModeMessage.Visible = true;
                    View.ModeMessage.Text = @"Select a table to transfer to";
                    return;
                }

                if (mode == TableRecallMode.Merge)
                {
                    table.PartiallyVisible = true;
                    View.CancelMode.Visible = true;
                    View.CancelMode.Text = @"Cancel";
                    View.ModeMessage.Visible = true;
                    View.ModeMessage.Text = @"Select a table to merge into";
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pair actions that a tap can complete. Swap and Merge run directly; Transfer opens the
        /// item transfer screen.
        /// </summary>
        private enum TableRecallMode
        {
            None,
            Swap,
            Transfer,
            Merge
        }
    }
}
