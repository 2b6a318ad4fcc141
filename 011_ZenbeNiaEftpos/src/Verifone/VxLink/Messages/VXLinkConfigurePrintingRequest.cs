/*
 * Request that asks the terminal to turn printing on or off. It is built from a flag or from split
 * message fields, and its payload uses the question-marked code.
 */
namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public class VXLinkConfigurePrintingRequest : VXLinkPrintingMessage
    {
        public bool EnablePrinting { get; private set; }

        public VXLinkConfigurePrintingRequest(bool enablePrinting)
        {
            EnablePrinting = enablePrinting;
        }

        public VXLinkConfigurePrintingRequest(string[] parts)
        {
            // A missing second field throws an index error, which is turned into
            // InvalidVXLinkMessageException.
            try
            {
                // Only the exact upper-case text ON enables printing; any other value, including
                // lower-case on, disables it.
                if (parts[1] == "ON")
                {
                    EnablePrinting = true;
                }
                else
                {
                    EnablePrinting = false;
                }
            }
            catch
            {
                throw new InvalidVXLinkMessageException("unable to parse message");
            }
        }

        public override string GetPayload()
        {
            if (EnablePrinting)
            {
                return "CP?,ON";
            }
            return "CP?,OFF";
        }
    }
}
