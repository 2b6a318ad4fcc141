using System;
using System.Collections;
using System.Linq;
using System.Windows.Controls;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// The filter box over a list of sales: it holds the sales (ItemsSource) and shows in its list those whose text
    /// holds what is typed. Its list is the one named as the box without "Search" (lvRecentSearch fills lvRecent).
    /// </summary>
    public class SaleSearch : ExtendedTextBox
    {
        private IEnumerable _itemsSource;

        public SaleSearch()
        {
            TextChanged += (s, e) => Filter();
            Loaded += (s, e) => Filter();
        }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;
                Filter();
            }
        }

        private ItemsControl List => Name.EndsWith("Search") ? FindName(Name.Substring(0, Name.Length - "Search".Length)) as ItemsControl : null;

        private void Filter()
        {
            var list = List;
            if (list == null)
                return;
            var text = Text ?? string.Empty;
            list.ItemsSource = _itemsSource == null || text.Length == 0
                ? _itemsSource
                : _itemsSource.Cast<object>().Where(i => (i?.ToString() ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }
    }
}
