// Stands in for the Code 39 label drawer the older till used beside BarcodeLib (Code39, Code39Settings): the
// bars are drawn by the Barcode stand-in, that is by ZXing.Net.
using System.Drawing;

namespace BarcodeLib
{
    public class Code39Settings
    {
        public bool DrawText { get; set; } = true;
        public int BarCodeHeight { get; set; } = 80;
    }

    public class Code39
    {
        private readonly string _data;
        private readonly Code39Settings _settings;

        public Code39(string data, Code39Settings settings)
        {
            _data = data;
            _settings = settings ?? new Code39Settings();
        }

        public Image Paint()
        {
            using (var barcode = new Barcode { IncludeLabel = _settings.DrawText, Height = _settings.BarCodeHeight })
                return barcode.Encode(TYPE.CODE39, _data);
        }
    }
}
