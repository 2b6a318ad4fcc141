/*
 * Calendar dialog that opens on a given date and, on Accept, closes itself and passes the chosen
 * date to a callback supplied by the caller; the Cancel button is shown only when canCancel is
 * true.
 */
using System;
using System.Windows;
using ZenbeNia.Windows.Controls.Dialog;
using ZenbeNia.Windows.Views;

namespace ZenbeNia.Windows.Controls;

public partial class DatePicker : DialogView
{
    private readonly Action<DateTime>? _accepted;

    public DatePicker() => InitializeComponent();

    public DatePicker(DateTime date, Action<DateTime> accepted, Boolean canCancel)
    {
        InitializeComponent();
        _accepted = accepted;
        CalendarPicker.SelectedDate = date;
        btnCancel.SetVisibility(canCancel);
        btnAccept.Clicked += btnAccept_Clicked;
    }

    private void btnAccept_Clicked(Object sender, EventArgs e)
    {
        RequestClose();
        // With no date selected, the current date and time is passed instead.
        _accepted?.Invoke((CalendarPicker.SelectedDate ?? DateTime.Now));
    }

    private void btnCancel_Clicked(Object sender, EventArgs e) => RequestClose();
}
