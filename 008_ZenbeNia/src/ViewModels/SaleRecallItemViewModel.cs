/*
 * Wraps a sale recall item and turns its sale id, item count and date into display text, reading
 * the item on each property access.
 */
using ZenbeNia.Public.Model.Sales;


namespace ZenbeNia.ViewModels
{
    public class SaleRecallItemViewModel
    {
        private readonly SaleRecallItem _item;

        public SaleRecallItemViewModel(SaleRecallItem item)
        {
            _item = item;
        }

        public int Id
        {
            get { return _item.SaleId; }
        }

        public string DisplayId
        {
            get { return "#" + _item.SaleId; }
        }

        public string ItemsCountText
        {
            get { return string.Empty; }
        }

        public string ItemsText
        {
            get {
                // Singular only for exactly one, so 0 gives "0 Items" and 3 gives "3 Items".
                return _item.ItemCount == 1 ? "1 Item" : _item.ItemCount + " Items";
            }
        }

        public string Date
        {
            // Appending an empty string yields the date's default text form.
            get { return _item.Date+""; }
        }
    }
}
