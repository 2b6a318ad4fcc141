using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QRCoder;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Views
{
    /// <summary>
    /// Shows a QR code for the customer to scan (Centrapay), with a message, a busy bar and cancel.
    /// </summary>
    public partial class QrView : DialogView, IQrView
    {
        public QrView()
        {
            InitializeComponent();
        }

        public ITextBlock Label => txtLabel;
        public IProgressBar Busy => pbBusy;
        public IButton Cancel => btnCancel;
        public IButton Footer => btnFooter;

        public void ShowQr(string qrData)
        {
            UpdateUi(() =>
            {
                using var qr = new QRCode(new QRCodeGenerator().CreateQrCode(qrData, QRCodeGenerator.ECCLevel.Q)).GetGraphic(20);
                imgQr.Source = BitmapToImageSource(qr);
            });
        }

        /// <summary>
        /// Copies a GDI+ bitmap into a frozen WPF image, so it can be shown on any window.
        /// </summary>
        internal static ImageSource BitmapToImageSource(Bitmap bitmap)
        {
            using var memory = new MemoryStream();
            bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
            memory.Position = 0;
            var image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = memory;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            image.Freeze();
            return image;
        }
    }
}
