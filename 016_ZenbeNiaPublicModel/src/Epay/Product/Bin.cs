/*
 * Named BIN entry that maps a value to an EAN.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZenbeNia.Public.Model.Epay.Product {
	public class Bin {
		public string Name { get; set; }
		
		public string Value { get; set; }
		
		public string Ean { get; set; }
	}
}
