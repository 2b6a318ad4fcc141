namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    /// <summary>
    /// The terminal asks whether the POS printer can print its receipt.
    /// </summary>
    public class VXLinkPrinterReadyRequest : VXLinkPrintingMessage
    {
        public override string GetPayload() => "PR?";
    }

    public class VXLinkPrinterReadyResponse : VXLinkPrintingMessage
    {
        public VXLinkPrintResult Result { get; }

        public VXLinkPrinterReadyResponse(VXLinkPrintResult result)
        {
            Result = result;
        }

        public override string GetPayload() => "PR," + Result;
    }

    /// <summary>
    /// The terminal hands the POS receipt text to print; the text runs to the end of the payload.
    /// </summary>
    public class VXLinkPrintRequest : VXLinkPrintingMessage
    {
        public string PrintText { get; }

        public VXLinkPrintRequest(string printText)
        {
            PrintText = printText;
        }

        public override string GetPayload() => "PT?," + PrintText;
    }

    public class VXLinkPrintResponse : VXLinkPrintingMessage
    {
        public VXLinkPrintResult Result { get; }

        public VXLinkPrintResponse(VXLinkPrintResult result)
        {
            Result = result;
        }

        public override string GetPayload() => "PT," + Result;
    }
}
