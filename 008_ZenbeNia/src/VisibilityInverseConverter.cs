/*
 * Maps Visible to Collapsed and any other Visibility, including Hidden, to Visible. Input that
 * isn't a Visibility, and converting back, throw NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ZenbeNia
{
    public class VisibilityInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value fails this type check and also throws.
            if (value is Visibility)
            {
                return (Visibility) value == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            }
            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
