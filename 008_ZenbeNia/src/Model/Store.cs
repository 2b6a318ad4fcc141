using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A store of the business, read from a Store element of the XML API; the main store has ID 0.
    /// </summary>
    public class Store
    {
        public static Store MainStore { get; } = new Store { ID = 0, Name = "Main Store" };

        public Store()
        {
        }

        public Store(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
            Address = XmlHelper.SafeInnerText(node, "Address");
            Phone = XmlHelper.SafeInnerText(node, "Phone");
            ReceiptFooter = XmlHelper.SafeInnerText(node, "ReceiptFooter");
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string ReceiptFooter { get; set; }

        public override string ToString() => Name;
    }
}
