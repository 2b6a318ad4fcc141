/*
 * Code-behind for one product cell of a custom grid. Refresh stores the cell's data, applies its
 * colour, label, margin, corner rounding and grid row and column, then calls Update. Update looks
 * the product up by id through the shared lookup service and sets the image, the label and what is
 * visible. A left click raises Clicked with that product, and a right-button release opens a
 * context menu bound to it. UpdateTotals pushes per-product counts into the counter. Refresh has
 * to run before clicks or Update, since they read the stored data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.ProductGrid;
using ZenbeNia.Public.Model.Service;
using Action = System.Action;

namespace ZenbeNia.Windows.Controls.CustomGrid
{
    public partial class CustomGridButton
    {
        /// <summary>
        /// One lookup service is resolved when the type is first used and is shared by every
        /// button. The product is looked up again on each click, right-click and Update rather than
        /// kept.
        /// </summary>
        private static readonly ILookupService _lookupService = IoC.Resolve<ILookupService>();
        /// <summary>
        /// Last data passed to Refresh; its ProductId and Label drive GetProduct, Update and
        /// UpdateTotals.
        /// </summary>
        private CustomGridButtonData _data;

        public event Action<Product> Clicked;

        /// <summary>
        /// Label and action pairs for the right-click menu; each action gets the product looked up
        /// when the menu opens.
        /// </summary>
        public ProductButtonContextMenuItem[] ContextMenuItems { get; internal set; }

        public CustomGridButton()
        {
            InitializeComponent();

            this.Click += CustomGridButton_Click;
            this.MouseRightButtonUp += CustomGridButton_MouseRightButtonUp;
        }

        private void CustomGridButton_Click(object sender, RoutedEventArgs e)
        {
            var product = this.GetProduct();

            // Products with a prompt go through DoubleClickPrevention: if Prevent returns true,
            // the click is dropped and Clicked is not raised.
            if (product != null && product.HasPrompt() && DoubleClickPrevention.Prevent(false))
                return;

            if (product != null)
                this.Clicked?.Invoke(product);
        }

        private void CustomGridButton_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var product = this.GetProduct();

            // No menu is shown for a cell without a product or when there are no menu items.
            if (product == null || this.ContextMenuItems == null || this.ContextMenuItems.Length == 0)
                return;

            // Each action is wrapped in a closure that captures this product, so the menu acts on
            // the product that was present when it opened.
            var contextMenuItems = this.ContextMenuItems
                .Select(i => new ContextMenuItem(i.Label, () => i.Action?.Invoke(product)))
                .ToArray();
            var contextMenu = ExtendedButton.CreateContextMenu(contextMenuItems, this);
            contextMenu.IsOpen = true;
        }

        public void Refresh(CustomGridButtonData button)
        {
            _data = button;

            this.BackgroundRect.Fill = button.Color.IntToBrush();
            this.LabelText.Text = button.Label;
            // The Margin flag insets the rectangle by 2 on every side; the Rounded flag gives
            // corner radius 4, otherwise the corners are square.
            this.BackgroundRect.Margin = button.Settings.HasFlag(CustomGridButtonSettings.Margin) ? new Thickness(2) : new Thickness(0);
            this.BackgroundRect.RadiusX = button.Settings.HasFlag(CustomGridButtonSettings.Rounded) ? 4 : 0;
            this.BackgroundRect.RadiusY = button.Settings.HasFlag(CustomGridButtonSettings.Rounded) ? 4 : 0;
            // Row and Column are attached properties that the parent Grid reads to place this
            // button.
            this.SetValue(Grid.RowProperty, button.Row);
            this.SetValue(Grid.ColumnProperty, button.Column);

            // Update runs after the label is set so that an empty data label can be replaced by
            // the product name.
            this.Update();
        }

        private Product GetProduct()
        {
            if (!_data.ProductId.HasValue)
                return null;

            return _lookupService.LookupProduct(_data.ProductId.Value);
        }

        internal void Update()
        {
            var product = this.GetProduct();

            if (product != null)
            {
                // A non-empty label from the data wins, and the product name is only a fallback:
                // Label "" with product "Tea" shows "Tea".
                if (string.IsNullOrEmpty(_data?.Label))
                    this.LabelText.Text = product.Name;
            }

            this.BackgroundEffectContainer.SetVisibility(product != null);

            var path = product?.GetPicturePath();
            var hasImage = !string.IsNullOrEmpty(path);

            this.ProductImage.Url = path;
            this.ProductImage.SetVisibility(hasImage);
            // Over an image, the label gets a black shadow with no offset so the text stays
            // readable.
            this.LabelText.Effect = hasImage ? new DropShadowEffect() { BlurRadius = 3, Color = Colors.Black, Opacity = 1, ShadowDepth = 0 } : null;
            
            // Picture products show the whole image (Uniform) and hide the label; other products
            // fill and crop the cell (UniformToFill) and keep the label visible.
            if (product != null && product.ProductType == ProductType.Picture)
            {
                this.ProductImage.Stretch = Stretch.Uniform;
                this.LabelText.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.ProductImage.Stretch = Stretch.UniformToFill;
                this.LabelText.Visibility = Visibility.Visible;
            }
        }

        internal void UpdateTotals(Dictionary<int, decimal> totals)
        {
            if (_data == null)
                return;

            // Counts change only for ids present in totals; a button whose product is missing
            // keeps its previous count.
            if (_data.ProductId.HasValue && totals.ContainsKey(_data.ProductId.Value))
                ProductCounterControl.Count = totals[_data.ProductId.Value];
        }
    }
}
