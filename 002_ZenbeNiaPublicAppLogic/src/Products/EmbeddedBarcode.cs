/*
 * Parses price-embedded barcodes whose prefix, length and price position come from system
 * settings. TryParse restores a dropped leading zero, checks the prefix, cuts out a five-character
 * PLU and a price field, and verifies the trailing check digit. It also builds a neutralised code
 * with the price zeroed. Rejected or throwing input yields false with a null result.
 */
using ZenbeNia.Public.AppLogic.Settings;
using System;
using ZenbeNia.Public.AppLogic.Barcode;

namespace ZenbeNia.Public.AppLogic.Products
{
    public class EmbeddedBarcode
    {
        private EmbeddedBarcode()
        {
        }

        public decimal Value { get; private set; }
        public string Plu { get; private set; }
        public string Barcode { get; private set; }
        public string EanNeutralised { get; private set; }

        public static bool TryParse(ISystemSettings systemSettings, string barcode, out EmbeddedBarcode result)
        {
            try
            {
                if (string.IsNullOrEmpty(barcode))
                {
                    result = null;
                    return false;
                }

                var barcodeLength = systemSettings.Values.EmbeddedBarcodeLength;
                var barcodeLeading = systemSettings.Values.EmbeddedBarcodeLeading;

                // Example: with leading "02" and length 13, a 12-character input starting with "2"
                // gets its zero back. For input one character short, a leading shorter than two
                // characters makes the index throw, and the catch turns that into false.
                if (barcode.Length == barcodeLength - 1 && barcode.StartsWith(barcodeLeading[1].ToString()))
                {
                    barcode = "0" + barcode; // Add a "0" if they have removed a padding "0"
                }

                if (!barcode.StartsWith(barcodeLeading))
                {
                    result = null;
                    return false;
                }

                string pluString;
                string price;
                int barcodeValue;
                string eanNeutralised;

                if (barcode.Length == barcodeLength)
                {
                    // The PLU is the five characters right after the prefix. The price is
                    // characters 6 to 10 for a 12-character code, otherwise the configured start
                    // and length.
                    pluString = barcode.Substring(barcodeLeading.Length, 5);
                    // Handle 12 digit EANs
                    price = barcode.Length == 12
                        ? barcode.Substring(6, 5)
                        : barcode.Substring(systemSettings.Values.PriceEmbedded13PriceStart,
                            systemSettings.Values.PriceEmbedded13PriceLength);

                    
                    // The neutralised code keeps one prefix character for a one- or two-character
                    // leading (the second for two), or the whole leading otherwise. It then adds
                    // the PLU, five zeros in place of the price, and a fresh check digit. Example:
                    // leading "02" and PLU "12345" give "21234500000" plus its check digit.
                    switch (barcodeLeading.Length)
                    {
                        case 1:
                            eanNeutralised = barcodeLeading[0].ToString();
                            break;
                        case 2:
                            eanNeutralised = barcodeLeading[1].ToString();
                            break;
                        default:
                            eanNeutralised = barcodeLeading;
                            break;
                    }
                    eanNeutralised += pluString;
                    eanNeutralised += "00000";
                    eanNeutralised += CheckDigit.CalculateCheckDigit(eanNeutralised).ToString();
                }
                else
                {
                    result = null;
                    return false;
                }

                if (!int.TryParse(price, out barcodeValue))
                {
                    result = null;
                    return false;
                }

                // The check digit is computed over all but the last character and compared as text
                // with the last character.
                var checkDigit = CheckDigit.CalculateCheckDigit(barcode.Substring(0, barcode.Length - 1));
                if (checkDigit.ToString() != barcode[barcode.Length - 1].ToString())
                {
                    result = null;
                    return false;
                }

                // The price is in hundredths: a price field of "01250" parses to 1250 and becomes
                // 12.50.
                result = new EmbeddedBarcode
                {
                    Barcode = barcode,
                    Plu = pluString,
                    Value = (decimal)barcodeValue / 100,
                    EanNeutralised = eanNeutralised
                };
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }
    }
}
