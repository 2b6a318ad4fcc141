using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.Model.Epay.Epay;

namespace ZenbeNia.Public.AppLogic.ThirdParty
{
    /// <summary>
    /// Reads a scanned gift card barcode (EAN plus card number) and finds the ePay ETU product it
    /// belongs to.
    /// </summary>
    public class EpayScanningProcessor
    {
        private readonly IEpayManager _manager;

        public EpayScanningProcessor(IEpayManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Returns the product and the card number, or null when the barcode is no gift card
        /// barcode or matches no ETU product. With a product already chosen, a match of the same
        /// product code is preferred.
        /// </summary>
        public Tuple<EpayProduct, string> HandleScan(string barcode, EpayProduct selected)
        {
            if (string.IsNullOrEmpty(barcode) || !GiftCardBarcodeParser.TryParse(barcode, out var ean, out var pan))
                return null;

            var products = _manager.GetByIinOrBarcode(ean, pan).Where(p => p.ProductTypeCode == EpayProductType.ETU).ToList();
            var product = products.FirstOrDefault(p => p.ProductCode == selected?.ProductCode) ?? products.FirstOrDefault();

            return product == null ? null : Tuple.Create(product, pan);
        }
    }
}
