/*
 * Maps scanned card tracks and barcodes to Epay or EziPay products, and converts between cent
 * strings and decimal amounts. Each lookup decodes a product's compressed settings through
 * GetEpaySettings, then matches the product's BIN list either by EAN or by PAN prefix. The
 * card-track path first tries an EAN held in the cardholder name, then a BIN prefix match. The
 * barcode path tries card tracks, then gift-card barcodes, then the raw barcode as an EAN. Sale
 * item details travel as JSON in SaleItem.Notes, written by SetDetails and read back by
 * GetDetailsSafe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Barcode;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.EziPay;
using ZenbeNia.Public.Model.Epay.EziPay.Product;
using EziPaySaleItemDetails = ZenbeNia.Public.Model.Epay.EpaySaleItemDetails;

namespace ZenbeNia.Public.AppLogic
{
    public static class EpayExtensions
    {
	    /// <summary>
	    /// Returns null for products neither Epay nor EziPay, empty settings, or settings that fail
	    /// to decompress. A successful decode is cached on the product, so later calls skip
	    /// decompression.
	    /// </summary>
	    public static EpayProductSettings GetEpaySettings(this Product p)
	    {
		    if (p.ProductType != ProductType.Epay && p.ProductType != ProductType.EziPay || string.IsNullOrEmpty(p.SettingsJson))
			    return null;

		    var settingsObject = p.GetSettingsObject() as EpayProductSettings;
		    if (settingsObject != null) return settingsObject;

		    try
		    {
				var epaySettings = CompressedExtendedSettingHelper.Decompress<EpayProductSettings>(p.SettingsJson);
			    p.SetSettingsObject(epaySettings);
			    return epaySettings;
		    }
		    catch { }

		    return null;
	    }

		/// <summary>
		/// Reads the value as whole cents and formats it as dollars, so "1250" becomes
		/// Finance.Format(12.50m); text that is not an integer is returned unchanged.
		/// </summary>
		internal static string ValueToAmountFinance(string value)
		{
			int amountInt;
			if (int.TryParse(value, out amountInt))
			{
				var dollar = amountInt / 100m;
				return Finance.Format(dollar);
			}
			return value;
		}

		/// <summary>
		/// Uses the same cent conversion as above, but a non-integer value gives zero instead of
		/// the input.
		/// </summary>
		internal static decimal ValueToAmount(this string value)
		{
			int amountInt;
			if (int.TryParse(value, out amountInt))
			{
				return amountInt / 100m;
			}
			return decimal.Zero;
		}

		internal static string AmountToValue(this decimal amount)
		{
			// Multiplies by 100 and casts to int, which truncates toward zero: 12.349m gives
			// "1234".
			return (((int)(amount * 100))).ToString();
		}

		internal static string GetLabel(this TransactionTypeItem b)
		{
			if (!string.IsNullOrEmpty(b.Title))
				return b.Title;
			else
				return ValueToAmountFinance(b.Value);
		}

		internal static string AmountText(this TransactionTypeItem transactionTypeItem)
		{
			// Joins whichever bounds are set: with Min "500" and no Max, the text is "Min " plus
			// the formatted 5.00; with neither bound, it is an empty string.
			var a = new List<string>();

			if (!string.IsNullOrEmpty(transactionTypeItem.Min))
			{
				a.Add("Min " + ValueToAmountFinance(transactionTypeItem.Min));
			}

			if (!string.IsNullOrEmpty(transactionTypeItem.Max))
			{
				a.Add("Max " + ValueToAmountFinance(transactionTypeItem.Max));
			}

			return String.Join(", ", a.ToArray());
		}

		public class EpayProductResult
		{
			public string Pan { get; set; }
			public Product Product { get; set; }
			public string Ean { get; internal set; }
		}

		internal static EpayProductResult GetProduct(this List<Product> epayProducts, CardTrackData parsedCard)
		{
			// The first word of the cardholder name is taken as an EAN only when both tracks parse
			// and the name has a space; an 11-character word is prefixed with "0" and given a
			// check digit before lookup.
			if (parsedCard.IsTrackOneValid && parsedCard.IsTrackTwoValid && !string.IsNullOrEmpty(parsedCard.TrackOne.CardHolderName) && parsedCard.TrackOne.CardHolderName.Contains(" "))
			{
				var ean = parsedCard.TrackOne.CardHolderName.Split(' ')[0];
				if (ean.Length == 11)
				{
					ean = CheckDigit.AddCheckDigit("0" + ean);

					var result = GetProductFromEan(epayProducts, ean);
					if (result != null)
					{
						result.Pan = parsedCard.TrackTwo.PAN;
						return result;
					}
				}
			}

			// Fallback: among products with a BIN that prefixes the PAN, the highest Ean string
			// wins and ties go to the shortest BIN value; each product is judged only by its first
			// matching BIN.
			if (parsedCard.IsTrackTwoValid)
			{
				var product = epayProducts
					.Where(p => GetBinFromPan(p, parsedCard.TrackTwo.PAN) != null)
					.OrderByDescending(p => GetBinFromPan(p, parsedCard.TrackTwo.PAN).Ean)
					.ThenBy(p => GetBinFromPan(p, parsedCard.TrackTwo.PAN).Value.Length)
					.FirstOrDefault();
				
				if (product != null)
				{
					var bin = GetBinFromPan(product, parsedCard.TrackTwo.PAN);
					return new EpayProductResult { Product = product, Pan = parsedCard.TrackTwo.PAN, Ean = bin.Ean };
				}
			}

			return null;
		}

	    internal static EpayProductResult GetProduct(this List<Product> epayProducts, string barcode)
		{
			CardTrackData cardTrackData;
			// A card-track parse that finds no product does not stop the search; the gift-card and
			// raw-EAN checks still run.
			if (CardTrackParser.TryParse(barcode, out cardTrackData))
			{
				var result = GetProduct(epayProducts, cardTrackData);
				if (result != null)
					return result;
			}

			// Check if it is a gift card
			string ean;
			string pan;
			if (GiftCardBarcodeParser.TryParse(barcode, out ean, out pan))
			{
				var result = GetProductFromEan(epayProducts, ean);
				if (result != null)
				{
					result.Pan = pan;
					return result;
				}
			}

			return GetProductFromEan(epayProducts, barcode);
		}

        private static EpayProductResult GetProductFromEan(List<Product> epayProducts, string barcode)
        {
            // Edge case leading zero thing
            foreach (var epayProduct in epayProducts)
            {
                var s = GetEpaySettings(epayProduct);
                if (s == null || s.BinList == null) continue;
                // Returns the first product, in list order, whose BIN list holds a matching EAN;
                // products without settings or BINs are skipped.
                var bin = s.BinList.FirstOrDefault(b => MatchesEan(b.Ean, barcode));
                if (bin != null) return new EpayProductResult { Product = epayProduct, Ean = bin.Ean };
            }

            return null;
        }

		private static bool MatchesEan(string ean, string barcode)
		{
			if (ean == barcode)
				return true;

			// A 12-character barcode also matches its 13-character form with one leading zero:
			// "123456789012" matches "0123456789012".
			if (barcode.Length == 12 && ean == barcode.PadLeft(13, '0'))
				return true;

			return false;
		}

		private static Bin GetBinFromEan(Product p, string ean)
		{
			var s = GetEpaySettings(p);
			if (s == null || s.BinList == null) return null;
			return s.BinList.FirstOrDefault(b => b.Ean == ean);
		}

		private static Bin GetBinFromPan(Product p, string pan)
		{
			var s = GetEpaySettings(p);
			if (s == null || s.BinList == null) return null;
			return s.BinList.FirstOrDefault(b => MatchesBin(pan, b.Value));
		}

		/// <summary>
		/// PAN prefix check: bin "6014" matches any PAN starting with those four characters, and a
		/// PAN shorter than the bin never matches.
		/// </summary>
		private static bool MatchesBin(string barcode, string bin)
		{
			if (barcode.Length < bin.Length)
				return false;
			return barcode.Substring(0, bin.Length) == bin;
		}

		internal static TransactionTypeItem GetFirstTransactionTypeItem(this EpayProductSettings epaySettings)
		{
			// Only settings with exactly one transaction type qualify; that type's first item is
			// returned, or null when it has no items.
			if (epaySettings == null || epaySettings.TransactionTypes == null || epaySettings.TransactionTypes.Length != 1)
				return null;

			if (epaySettings.TransactionTypes[0].Items == null || epaySettings.TransactionTypes[0].Items.Length == 0)
				return null;

			return epaySettings.TransactionTypes[0].Items[0];
		}

		internal static bool TryGetTransactionTypeValue(this TransactionTypeItem transactionTypeItem, out int value)
		{
			int result;
			if (!string.IsNullOrEmpty(transactionTypeItem.Value) && int.TryParse(transactionTypeItem.Value, out result))
			{
				// Only positive integers count: "0", "-5" or "abc" give false with value set to 0.
				if (result > 0)
				{
					value = result;
					return true;
				}
			}

			value = 0;
			return false;
		}

		internal static void SetDetails(this SaleItem item, EziPaySaleItemDetails epaySaleItemDetails)
		{
			item.Notes = GetDetailsString(epaySaleItemDetails);
		}

		internal static string GetDetailsString(this EziPaySaleItemDetails epaySaleItemDetails)
		{
			return JsonConvert.SerializeObject(epaySaleItemDetails);
		}

		internal static EziPaySaleItemDetails GetDetailsSafe(this SaleItem item)
		{
			// Empty Notes, or JSON that throws while parsing, both yield a fresh empty details
			// object.
			if (string.IsNullOrEmpty(item.Notes))
				return new EziPaySaleItemDetails();

			try
			{
				return JsonConvert.DeserializeObject<EziPaySaleItemDetails>(item.Notes);
			}
			catch { }

			return new EziPaySaleItemDetails();
		}
	}
}
