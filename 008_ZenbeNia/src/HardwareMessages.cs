namespace ZenbeNia
{
    public class UcNoCardReader : System.Windows.Controls.UserControl
    {
    }

    public class UcNoBarcodeScanner : System.Windows.Controls.UserControl
    {
    }

    public class SelectCardReaderMessage : System.Windows.Controls.UserControl
    {
    }

    public class SelectBarcodeScannerMessage : System.Windows.Controls.UserControl
    {
    }
}
