/*
 * Turns the business profile's logo into an HTML block for printing, or returns an empty string.
 * The logo key is looked up in the image cache, and the cached file is read and embedded inline as
 * base64. A missing logo, a cache miss or any exception gives an empty string, so callers can
 * always concatenate the result.
 */
using System;
using System.IO;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Sync;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public static class HtmlPrinterLogo
    {
        public static string TryGet(ISyncService syncService, IImageCache imageCache)
        {
            try
            {
                if(string.IsNullOrEmpty(syncService.BusinessProfile.Logo))
                    return string.Empty;

                if (!imageCache.TryGet(syncService.BusinessProfile.Logo, out var printerLogoCached))
                    return string.Empty;

                // The file is embedded with a JPEG data URI whatever the cached file's actual
                // format is. The image is scaled to at most 80% of the width and 100px of height.
                return "<div style=\"text-align: center; margin-bottom: 20px;\"> <img style=\"max-width: 80%; max-height: 100px;\" src=\"data:image/jpeg;charset=utf-8;base64," + Convert.ToBase64String(File.ReadAllBytes(printerLogoCached)) + "\" /></div>";
            }
            catch (Exception err)
            {
                // The failure is logged and execution falls through to the empty-string return
                // below.
                LogManager.Get<NoPrinter>().Exception("TryGetLogo", err);
            }

            return string.Empty;
        }
    }
}
