/*
 * Parses a comma- or space-separated list of byte values. Each token is read as 0x-prefixed hex,
 * then as plain decimal, then as bare hex, and tokens that fit none of these are dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZenbeNia.Public.Logic
{
	public static class ByteString
	{
		/// <summary>
		/// It will skip invalid numbers, such as cards activation code with letters
		/// </summary>
		public static IEnumerable<byte> Parse(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
				return Array.Empty<byte>();

			var parts = value.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => !string.IsNullOrEmpty(p)).ToArray();

			var result = new List<byte>();

			foreach (var part in parts)
			{
				var p = part.Trim();

				if (p.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				{
					// A 0x token that fails hex parsing is dropped, not retried as decimal.
					if (byte.TryParse(p.Substring(2), NumberStyles.HexNumber, null, out var outhex))
						result.Add(outhex);

					continue;
				}

				// Decimal is tried before bare hex, so "10" gives 10, not 16. "ff" fails here and
				// falls through to hex as 255, while "300" fails both and is skipped.
				if (byte.TryParse(p, out var outParse))
				{
					result.Add(outParse);
					continue;
				}

				if (byte.TryParse(p, NumberStyles.HexNumber, null, out var outparse))
					result.Add(outparse);
			}

			return result;
		}
	}
}
