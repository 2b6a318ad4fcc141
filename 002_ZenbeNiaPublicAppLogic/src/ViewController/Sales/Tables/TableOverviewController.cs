/*
 * Drives a table overview screen that fetches open-table data, turns it into list items and shows
 * totals plus a sortable list. A Client role fetches once on load, and any other role polls every
 * ten seconds on a timer. Each result is serialized and compared with the previous one, so an
 * unchanged snapshot causes no redraw. New data is matched against known and temporary tables,
 * stored in _tableListItems and re-rendered through RefreshItemsOnView. That method also runs
 * whenever the sort field or direction changes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Tables
{
  public class TableOverviewController : ViewControllerBase<ITableOverviewView>
  {
    /// <summary>
    /// Created only for non-Client roles, and set back to null when the view unloads.
    /// </summary>
    private System.Timers.Timer _timer;
    /// <summary>
    /// While a fetch is in progress, further ticks return at once instead of starting a second
    /// request.
    /// </summary>
    private bool _isTimerRunning;
    /// <summary>
    /// Starts as null, so the first fetched result always differs and is shown.
    /// </summary>
    private string _lastTableDataJson;
    /// <summary>
    /// Lets fetches that finish after unloading skip all view updates.
    /// </summary>
    private bool _viewUnloaded;

    private readonly ITableManager _tableManager;
    private readonly List<TableListItemViewModel> _tableListItems = new List<TableListItemViewModel>();

    private string _currentSortBy = SortByTableName;
    private bool _isAscending = true;

    private const string SortByTableName = "Table Name";
    private const string SortByGuests = "Guests";
    private const string SortByBalance = "Balance";
    private const string SortByOutstanding = "Outstanding";
    private const string SortByPaid = "Paid";

    public string CurrentSortBy
    {
      get
      {
        return _currentSortBy;
      }
      set
      {
        // Assigning the current value does nothing, so no redundant refresh occurs.
        if (_currentSortBy == value)
        {
          return;
        }

        _currentSortBy = value;
        RefreshItemsOnView();
      }
    }

    public bool IsAscending
    {
      get
      {
        return _isAscending;
      }
      set
      {
        if (_isAscending == value)
        {
          return;
        }

        _isAscending = value;
        RefreshItemsOnView();
      }
    }

    public TableOverviewController(IViewService viewService, IMessageBox messageBox, ITableManager tableManager) : base(viewService, messageBox)
    {
      _tableManager = tableManager;
    }

    protected override void ViewLoaded()
    {
      View.Title = "Table Overview";
      View.Back.Clicked += delegate
      {
        PopViewController();
      };

      View.OpenTables.Label = "Open Tables";
      View.OpenBalance.Label = "Balance Total";
      View.Paid.Label = "Paid Total";
      View.Outstanding.Label = "Outstanding Total";

      View.TotalGuests.Label = "Total Guests";
      View.TotalGuests.Visible = _tableManager.GuestsEnabled;

      View.AverageSpend.Label = "Average Spend";
      View.AverageSpend.Visible = _tableManager.GuestsEnabled;

      // Every summary shows a formatted zero until the first data arrives.
      View.OpenTables.Text = 
      View.OpenBalance.Text =
      View.Paid.Text =
      View.Outstanding.Text =
      View.TotalGuests.Text =
      View.AverageSpend.Text = Finance.Format(0M);

      UpdateSortButton();

      if (MasterManagerX.Role == MasterXRole.Client)
      {
        OnTimerElapsed();
      }
      else
      {
        // The interval is 10 * 1000 ms, or ten seconds. Elapsed fires off the UI thread, which is
        // why view writes go through UpdateUi.
        _timer = new System.Timers.Timer(10 * 1000);
        _timer.Elapsed += async (sender, e) => await OnTimerElapsed();
        _timer.AutoReset = true;
        _timer.Start();
      }
    }

    private void UpdateSortButton()
    {
      View.Sort.Text = $"{CurrentSortBy} ({(IsAscending ? "Asc" : "Desc")})";

      var sortFields = new[] { SortByTableName, SortByGuests, SortByBalance, SortByPaid, SortByOutstanding };

      // Each label shows what clicking it will do. If the list is sorted by Guests ascending,
      // "Guests (Desc)" appears, because clicking it flips the direction, while "Balance (Asc)"
      // keeps the current direction.
      View.Sort.ContextMenu = sortFields.Select(sortBy => new ContextMenuItem($"{sortBy} {(CurrentSortBy == sortBy ? IsAscending ? "(Desc)" : "(Asc)" : IsAscending ? "(Asc)" : "(Desc)")}", delegate
      {
        // Both setters already refresh the list, and the labels are then rebuilt to match the new
        // state.
        if (CurrentSortBy == sortBy)
        {
          IsAscending = !IsAscending;
        }
        else 
        {
          CurrentSortBy = sortBy;
        }
        UpdateSortButton();
      })).ToList();
    }

    public override void ViewUnloaded()
    {
      base.ViewUnloaded();

      // The flag is set before the timer stops, because a fetch already awaiting may still
      // complete afterwards.
      _viewUnloaded = true;

      if (_timer != null)
      {
        _timer.Stop();
        _timer.Dispose();
        _timer = null;
      }
    }

    private async Task OnTimerElapsed()
    {
      if (_isTimerRunning)
      {
        return;
      }

      _isTimerRunning = true;

      try
      {
        var tableData = await TableClientX.GetTableDataAsync();
        HandleNewTableData(tableData);
      }
      catch (Exception e)
      {
        await HandleExceptionAsync("Error fetching table data", e);
      }
      finally
      {
        // Reset in finally so the next tick can retry after a failed fetch.
        _isTimerRunning = false;
      }
    }

    private void HandleNewTableData(TableDataResult tableData)
    {
      // Only update if data has actually changed.
      var json = JsonConvert.SerializeObject(tableData);

      // An ordinal comparison of the whole serialized result, temporary tables included, so any
      // change in any field counts as new data.
      if (string.Equals(_lastTableDataJson, json, StringComparison.Ordinal))
      {
        return;
      }

      _lastTableDataJson = json;
      ShowNewTableData(tableData);
    }

    private void ShowNewTableData(TableDataResult data)
    {
      if (_viewUnloaded)
      {
        return;
      }

      // Known tables and this result's temporary tables together; data entries whose TableId
      // matches neither are skipped below.
      var tables = _tableManager.GetTables().Union(data.TemporaryTables).ToList();
      var tableListItems = new List<TableListItemViewModel>();

      foreach (var tableData in data.TableData)
      {
        var table = tables.FirstOrDefault(t => t.Id == tableData.TableId);
        if (table == null)
        {
          continue;
        }

        var isTemporaryTable = data.TemporaryTables.Any(t => t.Id == tableData.TableId);
        var tableListItemViewModel = new TableListItemViewModel(table, tableData, isTemporaryTable);
        tableListItems.Add(tableListItemViewModel);
      }

      // The readonly list is refilled in place, so totals and sorting always read the latest
      // snapshot.
      _tableListItems.Clear();
      _tableListItems.AddRange(tableListItems);

      RefreshItemsOnView();
    }

    private void RefreshItemsOnView()
    {
      UpdateUi(() =>
      {
        var balanceTotal = _tableListItems.Sum(item => item.Balance);
        var paidTotal = _tableListItems.Sum(item => item.Paid);
        // Derived from the two totals rather than summed from each item's Outstanding.
        var outstandingTotal = balanceTotal - paidTotal;
        var totalGuests = _tableListItems.Sum(item => item.Guests);

        View.OpenTables.Text = _tableListItems.Count.ToString();
        View.OpenBalance.Text = Finance.Format(balanceTotal);
        View.Paid.Text = Finance.Format(paidTotal);
        View.Outstanding.Text = Finance.Format(outstandingTotal);
        View.TotalGuests.Text = totalGuests.ToString();
        // With a balance of 120 and 8 guests this shows 15, and zero guests shows 0 instead of
        // dividing by zero.
        View.AverageSpend.Text = Finance.Format(totalGuests == 0 ? 0M : balanceTotal / totalGuests);

        // Sorting produces a new list, so _tableListItems keeps the order in which the data
        // arrived.
        View.ShowItems(SortTableListItems(_tableListItems, CurrentSortBy, IsAscending));
      });

    }

    private List<TableListItemViewModel> SortTableListItems(List<TableListItemViewModel> items, string sortBy, bool ascending)
    {
      switch (sortBy)
      {
        case SortByTableName:
          return ascending ? items.OrderBy(item => item.TableName).ToList() : items.OrderByDescending(item => item.TableName).ToList();
        case SortByGuests:
          return ascending ? items.OrderBy(item => item.Guests).ToList() : items.OrderByDescending(item => item.Guests).ToList();
        case SortByBalance:
          return ascending ? items.OrderBy(item => item.Balance).ToList() : items.OrderByDescending(item => item.Balance).ToList();
        case SortByOutstanding:
          return ascending ? items.OrderBy(item => item.Outstanding).ToList() : items.OrderByDescending(item => item.Outstanding).ToList();
        case SortByPaid:
          return ascending ? items.OrderBy(item => item.Paid).ToList() : items.OrderByDescending(item => item.Paid).ToList();
      }

      // An unrecognized sort key returns the same list, unsorted.
      return items;
    }
  }
}
