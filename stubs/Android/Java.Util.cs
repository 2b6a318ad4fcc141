// A plain stand-in of the Android host for compiling here: the java.util classes of Mono.Android.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Java.Util
{
    /// <summary>A currency: the ISO 4217 code of one of the regions .NET knows.</summary>
    public class Currency : Java.Lang.Object
    {
        Currency(string code) { CurrencyCode = code; }
        public string CurrencyCode { get; }
        public override string ToString() => CurrencyCode;

        /// <summary>
        /// Java lists all its ISO 4217 currencies; this stub, only those of .NET's specific-culture
        /// regions.
        /// </summary>
        public static ICollection<Currency> AvailableCurrencies
        {
            get
            {
                var codes = new SortedSet<string>();
                foreach (var culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
                    try { codes.Add(new RegionInfo(culture.Name).ISOCurrencySymbol); } catch (ArgumentException) { }
                var result = new List<Currency>();
                foreach (var code in codes)
                    result.Add(new Currency(code));
                return result;
            }
        }
    }

    public class Date : Java.Lang.Object { }
    public class LinkedHashMap : Java.Lang.Object { }
    public class Locale : Java.Lang.Object { }

    public class UUID : Java.Lang.Object
    {
        readonly Guid _value;
        UUID(Guid value) { _value = value; }
        /// <summary>
        /// Bad text throws FormatException, not Java's IllegalArgumentException.
        /// </summary>
        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
        public override string ToString() => _value.ToString();
    }
}
