/*
 * A toggle button that represents one product category in a selector and holds the links for
 * building a category tree: its parent button, its child buttons, and the grids and container that
 * hold child products or subcategories. The constructor turns off keyboard focus and stores the
 * category, which cannot be replaced from outside afterwards.
 */
using System.Collections.Generic;
using System.Windows.Controls.Primitives;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for ProductSelectorCategoryButton.xaml
    /// </summary>
    public partial class ProductSelectorCategoryButton : ToggleButton
    {
        public ProductSelectorCategoryButton(
            ProductCategory category)
        {
            this.InitializeComponent();
            this.Focusable = false;
            Category = category;
        }

        public ProductCategory Category { get; private set; }

        public string CategoryName
        {
            get => tbCategoryName.Text;
            set => tbCategoryName.Text = value;
        }

        public ProductGrid ChildrenContainer { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add children without creating
        /// the lists first.
        /// </summary>
        public List<ProductGrid> ChildCategoryProductGrids { get; set; } = new List<ProductGrid>();

        public UniformGrid ChildCategoryContainer { get; set; }

        public ProductSelectorCategoryButton ParentCategoryButton { get; set; }

        public List<ProductSelectorCategoryButton> ChildCategoryButtons { get; set; } = new List<ProductSelectorCategoryButton>();

        public bool IsChildCategory { get; set; }

    }
}
