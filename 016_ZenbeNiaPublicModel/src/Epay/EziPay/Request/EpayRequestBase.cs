/*
 * Holds the fields shared by every request class here. TYPE and MODE become attributes on the
 * derived class's REQUEST root, and the rest become child elements. XmlSerializer writes these
 * base members before a derived class's own elements.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request
{
    public abstract class EpayRequestBase
    {
        [XmlAttribute(AttributeName = "TYPE")]
        public string RequestType { get; set; }
       
        [XmlAttribute(AttributeName = "MODE")]
        public string Mode { get; set; }
        
        [XmlElement(ElementName = "TERMINALID")]
        public string TerminalId { get; set; }
        
        [XmlElement(ElementName = "LOCALDATETIME")]
        public string LocalDateTime { get; set; }
        
        [XmlElement(ElementName = "TXID")]
        public string TransactionId { get; set; }
        
        /// <summary>
        /// Starts as a fresh instance, so a DEVICE element is written unless a caller replaces it
        /// with null.
        /// </summary>
        [XmlElement(ElementName = "DEVICE")]
        public EpayDevice Device { get; set; } = new EpayDevice();
    }
}
