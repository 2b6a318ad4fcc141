using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Calendar that drops mouse capture on day buttons so a touch or click elsewhere is not
    /// swallowed.
    /// </summary>
    public class ExtendedCalendar : Calendar
    {
        public ExtendedCalendar()
        {
            GotMouseCapture += ExtendedCalendar_GotMouseCapture;
        }

        private void ExtendedCalendar_GotMouseCapture(object sender, MouseEventArgs e)
        {
            //Calendar keeps mouse capture for button release events even after cursor is moved away
            if (e.OriginalSource is UIElement item)
            {
                // Capture is released only for day buttons and the month item; other parts keep
                // their default behaviour.
                if (item is CalendarDayButton || item is CalendarItem)
                    item.ReleaseMouseCapture();
            }
        }
    }
}
