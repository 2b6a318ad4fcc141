/*
 * Carries one complete XML message text from XmlClient to XmlMessageReceived subscribers;
 * read-only once built.
 */
using System;

namespace ZenbeNia.Eftpos.DPS
{
    internal class XmlMessageReceivedEventArgs : EventArgs
    {
        private string xmlMessage = string.Empty;

        public XmlMessageReceivedEventArgs(string xmlMessage)
        {
            this.xmlMessage = xmlMessage;
        }

        public string XmlMessage
        {
            get { return xmlMessage; }
        }
    }
}
