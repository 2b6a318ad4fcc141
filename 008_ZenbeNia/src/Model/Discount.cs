using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A discount of the older till's catalogue, read from a Discounts element of the XML API's GetProducts.
    /// </summary>
    public class Discount
    {
        public Discount()
        {
        }

        public Discount(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
        }

        public int ID { get; set; }
        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
