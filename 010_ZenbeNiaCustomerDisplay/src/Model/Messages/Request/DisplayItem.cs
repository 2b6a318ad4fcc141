/*
 * Describes one line item for UpdateItemsRequest. Name, Total, Quantity and the discount total are
 * strings, so amounts travel as text and nothing here parses or rounds them.
 */
namespace ZenbeNia.CustomerDisplay.Model.Messages.Request
{
    public class DisplayItem
    {
        public string Name { get; set; }

        public string Total { get; set; }

        public string Quantity { get; set; }

        public int Id { get; set; }

        public string ImageUrl { get; set; }

        public string Options { get; set; }

        public string TotalWithoutDiscount { get; set; }

        public bool ShowTotalWithoutDiscount { get; set; }
    }
}
