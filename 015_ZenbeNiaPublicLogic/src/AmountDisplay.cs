/*
 * Turns an amount into display text: percent values get a trailing %, dollar values go through the
 * finance format, and any other type throws.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
	public static class AmountDisplay
	{
		public static string Get(AmountType type, decimal value)
		{
			switch (type)
			{
				case AmountType.Percent:
					return value + "%";

				case AmountType.Dollar:
					return value.FinanceFormat();
			}

			throw new NotSupportedException();
		}
	}
}
