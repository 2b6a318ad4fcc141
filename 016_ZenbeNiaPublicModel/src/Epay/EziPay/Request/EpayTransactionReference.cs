/*
 * Serializes as an element whose text is Value and whose TYPE attribute defaults to CLIENT.
 */
using System;
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request
{
    public class EpayTransactionReference
    {
        [XmlAttribute(AttributeName = "TYPE")]
        public string Type { get; set; } = "CLIENT";

        /// <summary>
        /// Value is a field rather than a property; XmlText makes it the element's text.
        /// </summary>
        [XmlText]
        public string Value;
    }
}
