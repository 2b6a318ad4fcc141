/*
 * Reads a gift card's ID, code, balance and expiry from an XML node through XmlHelper, can delete
 * the card through the admin API by that ID, and prints as its code then its formatted balance.
 */
using System;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A gift card as the XML API's GiftCardLookup returns it: its code, balance and expiry.
    /// </summary>
    public class GiftCard
    {
        public GiftCard(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Code = XmlHelper.SafeInnerText(node, "Code");
            Balance = XmlHelper.SafeInnerDecimal(node, "Balance");
            var expiry = XmlHelper.SafeInnerText(node, "Expiry");
            // Expiry is null whenever the text is empty, missing or not a date in the current
            // culture's formats.
            Expiry = DateTime.TryParse(expiry, out var date) ? date : (DateTime?)null;
        }

        public int ID { get; set; }
        public string Code { get; set; }
        public decimal Balance { get; set; }
        public DateTime? Expiry { get; set; }

        public void Delete(string accessKey, int? staffId) => AdminApiFunctions.Call(ApiRequest.ApiAction.DeleteGiftCard, accessKey, staffId, "&id=" + ID);

        public override string ToString() => Code + "  " + Finance.Format(Balance);
    }
}
