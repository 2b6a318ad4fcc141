/*
 * Halves a bound double and adds 8, so 100 becomes 58; converting back throws
 * NotSupportedException.
 */
using System;
using System.Windows.Data;

namespace ZenbeNia
{
    public class ComboPopupMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed double, or the unboxing cast throws.
            return ((double) value / 2) + 8;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
