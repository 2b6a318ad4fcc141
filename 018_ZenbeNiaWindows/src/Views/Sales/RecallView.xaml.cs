/*
 * Backs the sale-recall dialog with a six-tab control whose selected tab decides the recall mode.
 * Date-based recall reads a shared calendar plus separate from/to hour, minute and AM/PM controls,
 * converting between 12-hour display and 24-hour DateTime. The Mode setter suppresses the
 * tab-change notification so that only user tab changes raise ModeChanged. The busy state disables
 * the whole dialog and shows a loading bar.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using IButton = ZenbeNia.Public.AppLogic.Controls.IButton;
using ITextBox = ZenbeNia.Public.AppLogic.Controls.ITextBox;

namespace ZenbeNia.Windows.Views.Sales;

public partial class RecallView : DialogView, IRecallView
{
    /// <summary>
    /// Set only inside the Mode setter, so the SelectionChanged raised by changing the tab in code
    /// is ignored.
    /// </summary>
    bool _blockTabControlSelectionChanged;
    
    public RecallView()
    {
        InitializeComponent();
        // Hidden until IsBusyChanged reports the dialog busy.
        PbLoading.Visibility = Visibility.Collapsed;

        // Hours are the strings "1" to "12"; the time getters parse the selected string back to an
        // int.
        var hours = new List<object>();
        for (int i = 1; i <= 12; i++)
            hours.Add(i.ToString());
        // Minutes are offered only in quarter hours, so a setter value must produce one of these
        // exact strings to be selected.
        var minutes = new object[]{"00", "15", "30", "45"};

        cbFromTimeHour.Items = hours.ToArray();
        cbFromTimeMinute.Items = minutes;
        cbToTimeHour.Items = hours.ToArray();
        cbToTimeMinute.Items = minutes;
    }

    public DateTime FromDateTime
    {
        // The date comes from the calendar and the time from the combo boxes; "12" % 12 gives 0,
        // so 12 AM becomes hour 0 and 12 PM becomes 0 + 12 = 12, while "3" with PM becomes 15. A
        // selected date and selected items are required.
        get => new DateTime(
            calRecallDate.SelectedDate.Value.Year,
            calRecallDate.SelectedDate.Value.Month, 
            calRecallDate.SelectedDate.Value.Day, 
            int.Parse(cbFromTimeHour.SelectedItem.ToString()) % 12 + (btnFromAmPm.Content.ToString() == "PM" ? 12 : 0), 
            int.Parse(cbFromTimeMinute.SelectedItem.ToString()), 
            0);
        set
        {
            // Converts 24-hour to 12-hour: hour 0 shows "12" AM, 13 shows "1" PM. Minute 0 maps to
            // "00" to match the list; only 15, 30 and 45 otherwise match an item.
            cbFromTimeHour.SelectedItem = (value.Hour % 12 == 0 ? 12 : value.Hour % 12).ToString();
            cbFromTimeMinute.SelectedItem = value.Minute == 0 ? "00" : value.Minute.ToString();
            btnFromAmPm.Content = value.Hour > 11 ? "PM" : "AM";
            // The calendar is shared by both ranges, so setting FromDateTime also fixes the date
            // ToDateTime reads.
            calRecallDate.SelectedDate = value;
        }
    }

    public DateTime ToDateTime
    {
        get => new DateTime(
            calRecallDate.SelectedDate.Value.Year,
            calRecallDate.SelectedDate.Value.Month, 
            calRecallDate.SelectedDate.Value.Day, 
            int.Parse(cbToTimeHour.SelectedItem.ToString()) % 12 + (btnToAmPm.Content.ToString() == "PM" ? 12 : 0), 
            int.Parse(cbToTimeMinute.SelectedItem.ToString()), 
            0);
        // Sets only the time; the date comes from the calendar set through FromDateTime.
        set
        {
            cbToTimeHour.SelectedItem = (value.Hour % 12 == 0 ? 12 : value.Hour % 12).ToString();
            cbToTimeMinute.SelectedItem = value.Minute == 0 ? "00" : value.Minute.ToString();
            btnToAmPm.Content = value.Hour > 11 ? "PM" : "AM";
        }
    }

    public IButton RecallDateAccept => btnRecallDate;

    public ICheckBox RecallDateLimitToStore => cbLimitToStore;

    public IButton Cancel => btnCancel;

    public IButton LastParked => btnLastParked;

    public IButton LastSale => btnLastSale;

    public ITextBox RecallId => txtSaleId;

    public IButton RecallIdAccept => btnRecallSaleId;

    /// <summary>
    /// Tab order fixes the mapping: index 0 is Search through 5 Parked; any other index, such as -1
    /// with no tab selected, reads as None.
    /// </summary>
    public RecallViewMode Mode
    {
        get
        {
            switch (ModeTabs.SelectedIndex)
            {
                case 0: return RecallViewMode.Search;
                case 1: return RecallViewMode.Customer;
                case 2: return RecallViewMode.Date;
                case 3: return RecallViewMode.Id;
                case 4: return RecallViewMode.Recent;
                case 5: return RecallViewMode.Parked;
                default: return RecallViewMode.None;
            }
        }
        set
        {
            _blockTabControlSelectionChanged = true;
            // None has no tab, so it cannot be selected.
            if (value == RecallViewMode.None)
                throw new Exception("Cannot set none");
            switch (value)
            {
                case RecallViewMode.Search:
                    ModeTabs.SelectedIndex = 0;
                    break;
                case RecallViewMode.Customer:
                    ModeTabs.SelectedIndex = 1;
                    break;
                case RecallViewMode.Date:
                    ModeTabs.SelectedIndex = 2;
                    break;
                case RecallViewMode.Id:
                    ModeTabs.SelectedIndex = 3;
                    break;
                case RecallViewMode.Recent:
                    ModeTabs.SelectedIndex = 4;
                    break;
                case RecallViewMode.Parked:
                    ModeTabs.SelectedIndex = 5;
                    break;
            }

            // Cleared after the index change, so later user tab clicks raise ModeChanged again.
            _blockTabControlSelectionChanged = false;
        }
    }

    public ICheckBox RecentLimitToRegister => cbRecentLimitToRegister;
    
    public ICheckBox ParkedLimitToRegister => cbParkedLimitToRegister;

    public IListView Recent => RecentItems;

    public ITextBlock RecentMessage => txtRecentMessage;
    
    public IListView Parked => ParkedItems;

    public ITextBlock ParkedMessage => txtParkedMessage;
    
    public IListView Customers => lvCustomers;

    public ITextBox CustomerFilter => txtCustomerFilter;
    
    public ITextBox Search => txtSearch;
    
    public IListView SearchResults => lvSearchResults;
    
    public ITextBlock SearchResultsMessage => txtSearchResultsMessage;
    
    public IProgressBar SearchProgress => pbSearch;
    
    public event EventHandler? ModeChanged;

    public event Action<Sale>? SaleRecalled;

    /// <summary>
    /// Forwards tab changes as ModeChanged unless the Mode setter is changing the tab.
    /// </summary>
    private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_blockTabControlSelectionChanged)
            return;

        ModeChanged?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// The base runs first; then the whole dialog is disabled and the loading bar shown while busy,
    /// and the reverse when idle.
    /// </summary>
    protected override void IsBusyChanged()
    {
        base.IsBusyChanged();
        IsEnabled = !IsBusy;
        PbLoading.Visibility = IsBusy ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// The button's text is the AM/PM state that the From getter reads, so toggling the text
    /// changes the computed hour.
    /// </summary>
    private void BtnFromAmPm_OnClick(object sender, RoutedEventArgs e)
    {
        if (btnFromAmPm.Content.ToString() == "AM")
            btnFromAmPm.Content = "PM";
        else
            btnFromAmPm.Content = "AM";
    }

    /// <summary>
    /// Same toggle for the To time; ToDateTime reads this text to add 12 hours for PM.
    /// </summary>
    private void btnToAmPm_Click(object sender, RoutedEventArgs e)
    {
        if (btnToAmPm.Content.ToString() == "AM")
            btnToAmPm.Content = "PM";
        else
            btnToAmPm.Content = "AM";
    }
}
