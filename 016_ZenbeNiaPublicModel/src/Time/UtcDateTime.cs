using System;
using System.ComponentModel;
using System.Globalization;

namespace ZenbeNia.Public.Model.Time
{
    /// <summary>
    /// A point in time held in UTC. A local time given to it is turned into UTC; any other kind
    /// is taken as UTC. It travels as an ISO 8601 text, and orders by its time.
    /// </summary>
    [TypeConverter(typeof(UtcDateTimeConverter))]
    public class UtcDateTime : IComparable
    {
        public UtcDateTime(DateTime value)
        {
            Value = value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        public DateTime Value { get; }

        public static UtcDateTime Now => new UtcDateTime(DateTime.UtcNow);

        public static UtcDateTime MinValue { get; } = new UtcDateTime(DateTime.MinValue);

        public UtcDateTime AddDays(double days) => new UtcDateTime(Value.AddDays(days));

        public static implicit operator UtcDateTime(DateTime? value) => value == null ? null : new UtcDateTime(value.Value);

        public override string ToString() => Value.ToString("o", CultureInfo.InvariantCulture);

        public int CompareTo(object other) => other is UtcDateTime time ? Value.CompareTo(time.Value) : 1;
    }

    /// <summary>
    /// Lets serializers read a UtcDateTime from a text or a DateTime and write it as text.
    /// </summary>
    public class UtcDateTimeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || sourceType == typeof(DateTime) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is DateTime d)
                return new UtcDateTime(d);
            if (value is string s)
                return string.IsNullOrEmpty(s) ? null : new UtcDateTime(DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal));
            return base.ConvertFrom(context, culture, value);
        }
    }
}
