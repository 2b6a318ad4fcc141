/*
 * Navigation menu settings: an item list that starts empty, and switches for category and home
 * links, both on by default.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.Model.Ecommerce
{
    public class NavigationConfig
    {
        public List<NavigationItem> Items { get; set; } = new List<NavigationItem>();
        public bool ShowCategories { get; set; } = true;
        public bool ShowHome { get; set; } = true;
    }
}
