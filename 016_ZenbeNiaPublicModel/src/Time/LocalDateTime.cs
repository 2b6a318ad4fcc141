/*
 * Wraps a DateTime as a wall-clock value with no time zone and converts it to and from text for
 * serializers. The constructor clears the Kind, so no later call shifts the value between zones.
 * The converter reads text in the invariant culture and writes a fixed pattern with no zone
 * suffix.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace ZenbeNia.Public.Model.Time
{
    /// <summary>
    /// A wall-clock time of the user's own place, as shown on receipts and screens.
    /// </summary>
    [TypeConverter(typeof(LocalDateTimeConverter))]
    public class LocalDateTime
    {
        public LocalDateTime(DateTime value)
        {
            // Only the Kind changes; a Local or Utc input keeps its clock reading, so 14:30 UTC
            // stays 14:30.
            Value = DateTime.SpecifyKind(value, DateTimeKind.Unspecified);
        }

        public DateTime Value { get; }

        public int Year => Value.Year;
        public int Month => Value.Month;
        public int Day => Value.Day;
        public DayOfWeek DayOfWeek => Value.DayOfWeek;

        /// <summary>
        /// The "d" and "t" formats follow the current culture, so the same time can print
        /// differently on machines with different culture settings.
        /// </summary>
        public string ToDateAndTimeDisplayString() => Value.ToString("d") + " " + Value.ToString("t");

        public override string ToString() => Value.ToString();
    }

    /// <summary>
    /// Lets serializers read a LocalDateTime from a text or a DateTime and write it as text.
    /// </summary>
    public class LocalDateTimeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || sourceType == typeof(DateTime) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is DateTime d)
                return new LocalDateTime(d);
            // Empty text gives null rather than an error; unreadable text makes DateTime.Parse
            // throw.
            if (value is string s)
                return string.IsNullOrEmpty(s) ? null : new LocalDateTime(DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// The F digits drop trailing zeros, so a time of 14:30:00.5 is written as 14:30:00.5, with
        /// no zone suffix.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
            destinationType == typeof(string) && value is LocalDateTime l
                ? l.Value.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture)
                : base.ConvertTo(context, culture, value, destinationType);
    }
}
