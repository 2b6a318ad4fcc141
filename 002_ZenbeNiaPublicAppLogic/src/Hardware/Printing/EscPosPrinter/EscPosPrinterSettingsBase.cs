/*
 * Holds the settings shared by ESC/POS printer types, with defaults on a new instance of one copy,
 * margins of 2, barcode type 0x04, width 46, image width 540 and scale 2.
 */
using System.Net.Sockets;
using System.Net.Security;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter
{
    public abstract class EscPosPrinterSettingsBase
    {
        public bool ImageRender { get; set; }
        public int Copies { get; set; } = 1;
        public int TopMargin { get; set; } = 2;
        public int BottomMargin { get; set; } = 2;
        public byte BarcodeType { get; set; } = 0x04;
        public int CharacterWidth { get; set; } = 46;
        public int ImageRenderWidth { get; set; } = 540;
        public decimal ImageRenderScale { get; set; } = 2;
        public string StartBytes { get; set; }
        public string EndBytes { get; set; }
    }
}
