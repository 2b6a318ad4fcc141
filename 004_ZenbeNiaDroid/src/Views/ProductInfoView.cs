/*
 * Builds a read-only product detail screen on a tabbed view: a General tab with an image, five
 * labelled fields and two description controls, plus a Stock tab filled on demand. OnViewLoaded
 * creates every control the other members touch, so it must run before them; until then ImagePath
 * reads null and ignores writes. Callers show the description as plain text or HTML, keeping at
 * most one of the two visible, and show or hide the stock rows, which also shows or hides the
 * whole tab strip.
 */
using System;
using Android.Widget;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using Android.Views;
using ZenbeNia.Droid.UI.Crud;
using Android.Content;

namespace ZenbeNia.Droid.Views
{
    class ProductInfoView : DynamicTabbedView, IProductInfoView
    {
        private ILabelTextBlock _descripton;
        private CachedImageView _imageView;
        private CrudHtmlControl _descriptonHtml;
        private ControlListTab _stockTab;

        public IButton Back => BackButton;

        public ITextBlock ProductName { get; private set; }

        public ITextBlock ProductCode { get; private set; }

        public ITextBlock Price { get; private set; }

        public ITextBlock Wholesale { get; private set; }

        public ITextBlock Cost { get; private set; }

        public IButton ChangePrice { get; } = new ButtonPlaceholder();

        public string ImagePath
        {
            get => _imageView?.Url;
            set => _imageView?.SetUrl(value);
        }

        public Product Product { get; set; }

        /// <summary>
        /// When the base Busy is null, each read returns a new ProgressBarPlaceholder, so a state
        /// set through one read is not seen by the next.
        /// </summary>
        public IProgressBar StockLoading => Busy ?? new ProgressBarPlaceholder();


        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            var gen = AddTab("General");

            _imageView = gen.AddCachedImageView();
            _imageView.CollapseNoImage = true;
            _imageView.CollapseWhileLoading = true;
            _imageView.SetScaleType(ImageView.ScaleType.FitCenter);
            // 160 by 160 dp, converted to pixels for the device density, centred in the General
            // tab.
            _imageView.LayoutParameters = new LinearLayout.LayoutParams(DpToPx(160), DpToPx(160)) { Gravity = GravityFlags.CenterHorizontal };

            ProductName = gen.AddLabelTextBlock("Name");
            ProductCode = gen.AddLabelTextBlock("Code");
            Price = gen.AddLabelTextBlock("Price");
            Wholesale = gen.AddLabelTextBlock("Wholesale");
            Cost = gen.AddLabelTextBlock("Cost");

            _descripton = gen.AddLabelTextBlock("Description");
            // Both description controls start hidden, so nothing shows until ShowDescription or
            // ShowHtmlDescription is called.
            _descripton.Visible = false;
            _descriptonHtml = gen.AddHtmlControl();
            _descriptonHtml.Visible = false;
            _stockTab = AddTab("Stock");
            // The view only displays data, so the inherited Accept button is hidden.
            Accept.Visible = false;
        }

        public void HideStock()
        {
            _stockTab.ClearControls();
            // Hides the whole tab strip, so the General tab header also disappears, not just the
            // Stock tab.
            TabLayout.Visibility = ViewStates.Gone;
        }

        public void ShowStock(Tuple<string, string>[] stock)
        {
            TabLayout.Visibility = ViewStates.Visible;
            _stockTab.ClearControls();
            // Each tuple becomes one row, with Item1 as the label and Item2 as its text; an empty
            // array leaves the tab strip visible over an empty Stock tab.
            foreach (var all in stock)
                _stockTab.AddLabelTextBlock(all.Item1).Text = all.Item2;
        }

        public void ShowDescription(string description)
        {
            _descripton.Text = description;
            _descripton.Visible = true;
            _descriptonHtml.Visible = false;
        }

        public void ShowHtmlDescription(string htmlDescription)
        {
            _descriptonHtml.Html = htmlDescription;
            _descriptonHtml.Visible = true;
            _descripton.Visible = false;
        }

        public void HideDescription()
        {
            _descriptonHtml.Visible = false;
            _descripton.Visible = false;
        }
    }
}
