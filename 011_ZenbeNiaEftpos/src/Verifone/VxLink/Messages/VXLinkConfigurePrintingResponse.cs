/*
 * Reply that tells whether printing is enabled. It is built from a flag or from split fields, and
 * its payload is the CP code without the question mark.
 */
namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public class VXLinkConfigurePrintingResponse : VXLinkPrintingMessage
    {
        public bool PrintingEnabled { get; private set; }

        public VXLinkConfigurePrintingResponse(bool printingEnabled)
        {
            PrintingEnabled = printingEnabled;
        }

        public VXLinkConfigurePrintingResponse(string[] parts)
        {
            // A missing second field throws an index error, which is rethrown as
            // InvalidVXLinkMessageException.
            try
            {
                // Only the exact text ON counts as enabled; any other value gives false.
                if (parts[1] == "ON")
                {
                    PrintingEnabled = true;
                }
                else
                {
                    PrintingEnabled = false;
                }
            }
            catch
            {
                throw new InvalidVXLinkMessageException("unable to parse message");
            }
        }

        public override string GetPayload()
        {
            if (PrintingEnabled)
            {
                return "CP,ON";
            }
            return "CP,OFF";
        }
    }
}
