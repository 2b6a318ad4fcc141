/*
 * Splits a packed 24-bit RGB color into channel bytes by shifting and masking; for example,
 * 0x336699 gives R 51, G 102 and B 153. The product variants read the value held in Color.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
	public static class ColorCalculator
	{
		public static byte ColorR(this ProductCategory category)
		{
			return (byte)((category.Color >> 16) & (0xFF));
		}

		public static byte ColorG(this ProductCategory category)
		{
			return (byte)((category.Color >> 8) & (0xFF));
		}

		public static byte ColorB(this ProductCategory category)
		{
			return (byte)((category.Color) & (0xFF));
		}

		public static byte ColorR(this Product product)
		{
			return (byte)((product.Color.Value >> 16) & (0xFF));
		}

		public static byte ColorG(this Product product)
		{
			return (byte)((product.Color.Value >> 8) & (0xFF));
		}

		public static byte ColorB(this Product product)
		{
			return (byte)((product.Color.Value) & (0xFF));
		}
	}
}
