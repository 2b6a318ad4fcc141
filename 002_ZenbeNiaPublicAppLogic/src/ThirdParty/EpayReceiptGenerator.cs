/*
 * Builds HTML for customer voucher and merchant receipts from a SaleDirectResponse and leaves the
 * layout to HtmlReceiptHelpers. The voucher adds a QR code of the product URL and the product's
 * receipt logo, read through the image cache and embedded as base64. Either of these becomes an
 * empty string when it is unavailable.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Epay.Epay.Response;
using System;
using System.IO;

namespace ZenbeNia.Public.AppLogic.ThirdParty
{
    public class EpayReceiptGenerator
    {
        private readonly IPrinterHtmlBarcodeGenerator _printerHtmlBarcodeGenerator;
        private readonly IImageCache _imageCache;

        public EpayReceiptGenerator(
            IPrinterHtmlBarcodeGenerator printerHtmlBarcodeGenerator,
            IImageCache imageCache
        )
        {
            _printerHtmlBarcodeGenerator = printerHtmlBarcodeGenerator;
            _imageCache = imageCache;
        }

        public string GenerateHtml(SaleDirectResponse receipt, EpayProduct epayProduct, int? fontSize = 10, int h1FontSize = 18)
        {
            var logoBase64 = GetLogoBase64(epayProduct);
            var qrCode = GetQrCode(receipt);
            return HtmlReceiptHelpers.EpayVoucher(receipt, qrCode, logoBase64, fontSize, h1FontSize);
        }

        private string GetQrCode(SaleDirectResponse receipt)
        {
            // Produces a 100 by 100 QR code only when the response carries product info with a
            // URL.
            if (receipt.PRODUCTINFO != null && !string.IsNullOrEmpty(receipt.PRODUCTINFO.URL))
                return _printerHtmlBarcodeGenerator.GenerateHtml(HtmlBarcodeSymbology.QR, receipt.PRODUCTINFO.URL, 100, 100);
            return string.Empty;
        }

        private string GetLogoBase64(EpayProduct epayProduct)
        {
            try
            {
                // Any failure while fetching or reading the logo is swallowed and yields an empty
                // string, so the voucher still renders without a logo.
                if (string.IsNullOrEmpty(epayProduct?.ReceiptLogo1) || !_imageCache.TryGetOrSyncDownload(epayProduct.ReceiptLogo1, out var path))
                    return string.Empty;
                byte[] imageBytes = File.ReadAllBytes(path);
                return Convert.ToBase64String(imageBytes);
            }
            catch
            {
            }
            return string.Empty;
        }

        public string GenerateMerchantHtml(SaleDirectResponse receipt, bool isDuplicate, int? fontSize = 10, int h1FontSize = 18)
        {
            return HtmlReceiptHelpers.EpayMerchant(receipt, isDuplicate, fontSize, h1FontSize);
        }
    }
}
