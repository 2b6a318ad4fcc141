/*
 * Decimal helpers for display text, parsing, rounding and conversion between amounts and whole
 * hundredths.
 */
using System;
using System.Data.SqlTypes;

namespace ZenbeNia.Public.Logic
{
	public static class DecimalExtensions
	{
		/// <summary>
		/// Midpoints round away from zero: 2.345 becomes 2.35 and -2.345 becomes -2.35.
		/// </summary>
		public const MidpointRounding FinanceRoundingMidpoint = MidpointRounding.AwayFromZero;

		[Obsolete("Bug: 1.001 becomes 1")]
		public static string ToStringTrimTrailingZeros(this decimal value)
		{
			return value.ToString("0.##");
		}

		public static string ToStringTrimTrailingZerosV2(this decimal value)
		{
			// Allows up to 25 optional fractional digits: 1.50 gives "1.5" and 2.00 gives "2".
			return value.ToString("0.#########################");
		}

		/// <summary>
		/// Adds "s" unless value equals exactly 1, so 0 and 1.5 are plural. With prefixWithValue,
		/// 2.5 and "item" give "2.5 items".
		/// </summary>
		public static string Pluralise(this decimal value, string verbSuffix = "", bool prefixWithValue = false, bool trimTrailingZeros = true)
		{
			var stringValue = trimTrailingZeros ? value.ToStringTrimTrailingZerosV2() : value.ToString();

			if (prefixWithValue)
			{
				if (value == 1)
					return stringValue + " " + verbSuffix;
				return stringValue + " " + verbSuffix + "s";
			}

			if (value == 1)
				return verbSuffix;

			return verbSuffix + "s";
		}

		public static string FinanceFormat(this decimal value)
		{
			return Finance.Format(value);
		}

		public static decimal FinanceRound(this decimal amount)
		{
			return Math.Round(amount, 2, FinanceRoundingMidpoint);
		}

		public static decimal ToDecimalSafe(this string value, decimal defaultValue = 0M)
		{
			// Parses with the current culture, and a failed parse returns defaultValue.
			if (decimal.TryParse(value, out var outParse))
				return outParse;

			return defaultValue;
		}

		public static decimal Normalize(this decimal value)
		{
			// Dividing by one written with many trailing zeros lowers the decimal's scale and
			// drops stored trailing zeros, so 1.500M becomes 1.5M.
			return value / 1.000000000000000000000000000000000M;
		}

		public static decimal ClampRound(
			this decimal amount,
			decimal signedMax,
			int decimalPlaces)
		{
			// Rounds first, then caps the result at signedMax; for example, 123.456 with a max of
			// 100 and 2 places gives 100.
			var result = Math.Round(amount, decimalPlaces, FinanceRoundingMidpoint);

			if (result > signedMax)
				return signedMax;

			if (amount < -signedMax)
				return -signedMax;

			return result;
		}

		public static decimal ParseDecimalOrDefault(this string value)
		{
			if (decimal.TryParse(value, out var outParse))
				return outParse;

			return 0M;
		}

		public static long DecimalToInt(this decimal amount)
		{
			// Multiplies by 100, and the int cast truncates toward zero, so 12.345 gives 1234.
			return (int)(amount * 100);
		}

		public static decimal IntToDecimal(this long amount)
		{
			// Reverses the hundredths scale, so 1234 gives 12.34.
			return (decimal)amount / 100;
		}
	}
}
