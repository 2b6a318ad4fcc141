using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// The messages the hardware setup shows beside the scanner and card reader buttons: that none is set up, or
    /// what to do to pick one (the next device to send a line becomes it).
    /// </summary>
    public abstract class HardwareMessage : UserControl
    {
        protected HardwareMessage(string message)
        {
            Content = new TextBlock { Text = message, FontSize = 18, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        }
    }

    public class UcNoCardReader : HardwareMessage
    {
        public UcNoCardReader() : base("No card reader is set up for this point.") { }
    }

    public class UcNoBarcodeScanner : HardwareMessage
    {
        public UcNoBarcodeScanner() : base("No barcode scanner is set up for this point.") { }
    }

    public class SelectCardReaderMessage : HardwareMessage
    {
        public SelectCardReaderMessage() : base("Swipe a card through the card reader to set it up for this point.") { }
    }

    public class SelectBarcodeScannerMessage : HardwareMessage
    {
        public SelectBarcodeScannerMessage() : base("Scan a barcode with the barcode scanner to set it up for this point.") { }
    }
}
