/*
 * Formats as invariant year-month-dayThour:minute:second text, dropping fractional seconds and any
 * offset.
 */
using System;
using System.Globalization;

namespace ZenbeNia.NewApi
{
    public static class ApiExtensions
    {
        public static string FormatForApi(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
