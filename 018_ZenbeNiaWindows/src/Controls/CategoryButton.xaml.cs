/*
 * Shows one product category as a toggle button whose colours follow the category colour, the
 * checked state and the current app theme. SetInfo stores the category, shows its name, applies
 * the colours and sets an automation id, and UpdateTheme recolours again on each check change and
 * on each theme change while the button is loaded. The remaining properties only hold the child
 * category buttons, their container, a product grid and the last selected child, all assigned from
 * elsewhere in the assembly.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ZenbeNia.Public.Model;
using ZenbeNia.Windows.Controls.ProductSelector;
using ZenbeNia.Windows.Platform;
using Grid = System.Windows.Controls.Grid;
using ToggleButton = System.Windows.Controls.Primitives.ToggleButton;
using UserControl=System.Windows.Controls.UserControl;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for CategoryButton.xaml
    /// </summary>
    public partial class CategoryButton
    {
        public CategoryButton()
        {
            InitializeComponent();
            Loaded += CategoryButton_Loaded;
            Unloaded += CategoryButton_Unloaded;
        }

        /// <summary>
        /// The handler is attached on Loaded and removed on Unloaded so that the static theme event
        /// does not keep calling, or holding on to, a button that has left the visual tree.
        /// </summary>
        void CategoryButton_Loaded(object sender, RoutedEventArgs e)
        {
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
        }

        void CategoryButton_Unloaded(object sender, RoutedEventArgs e)
        {
            ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        void ThemeManager_ThemeChanged(object sender, System.EventArgs e)
        {
            UpdateTheme();
        }

        public ProductCategory Category { get; private set; }

        internal void SetInfo(ProductCategory productCategory)
        {
            Category = productCategory;
            CategoryNameText.Text = productCategory.Name;
            UpdateTheme();
            // For example, a category named "Drinks" gets the automation id
            // "CategoryButton-Drinks".
            SetValue(AutomationProperties.AutomationIdProperty, "CategoryButton-" + productCategory.Name);
        }

        /// <summary>
        /// Does nothing until SetInfo has supplied a category. A colour of 0 in the dark theme is
        /// drawn as white text on dark grey. Any other case uses the category colour as the
        /// background, with white text when checked and category-coloured text otherwise.
        /// </summary>
        void UpdateTheme()
        {
            if (Category == null)
                return;
            if (ThemeManager.Theme == ThemeManager.Themes.Dark && Category.Color == 0)
            {
                Foreground = Brushes.White;
                Background = 0x333333.IntToBrush();
                return;
            }

            Background = Category.Color.IntToBrush();
            if (IsChecked == true)
                Foreground = Brushes.White;
            else
                Foreground = Category.Color.IntToBrush();
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            UpdateTheme();
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            UpdateTheme();
        }

        public DraggableUniformGrid ChildCategoryButtonContainer { get; internal set; }

        public ProductGrid ProductGrid { get; internal set; }

        public ChildCategoryButton LastChildSelected { get; internal set; }

        public List<ChildCategoryButton> Children { get; } = new List<ChildCategoryButton>();
    }
}
