/*
 * A button for one empty half-hour slot, labelled with its start time in 12-hour form, such as
 * "1:30 PM" for 13:30; the column grid places it and handles its clicks.
 */
using System;
using System.Windows.Controls;

namespace ZenbeNia.Controls.Calendar
{
    /// <summary>
    /// Interaction logic for CalendarByItemAddButton.xaml
    /// </summary>
    public partial class CalendarByItemAddButton : Button
    {
        public CalendarByItemAddButton()
        {
            this.InitializeComponent();
        }

        public CalendarByItemAddButton(TimeSpan current)
        {
            this.InitializeComponent();

            this.TimeLabel.Text = (current.Hours > 12 ? current.Hours - 12 : current.Hours).ToString() + ":" + current.ToString("mm") + (current.Hours < 12 ? " AM" : " PM");
        }
    }
}
