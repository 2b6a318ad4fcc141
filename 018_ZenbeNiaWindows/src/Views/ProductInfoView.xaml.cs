using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Windows.Views
{
    /// <summary>
    /// A product's details and its stock in each store.
    /// </summary>
    public partial class ProductInfoView : DialogView, IProductInfoView
    {
        public ProductInfoView()
        {
            InitializeComponent();
        }

        public IButton Back => btnBack;
        public ITextBlock ProductName => txtName;
        public ITextBlock ProductCode => txtCode;
        public ITextBlock Price => txtPrice;
        public ITextBlock Wholesale => txtWholesale;
        public ITextBlock Cost => txtCost;
        public IButton ChangePrice => btnChangePrice;
        public IProgressBar StockLoading => pbStock;
        public Product Product { get; set; }

        public string ImagePath
        {
            get => imgProduct.Url;
            // Only the setter goes through UpdateUi; the getter reads the control directly.
            set => UpdateUi(() => imgProduct.Url = value);
        }

        public void HideStock() => UpdateUi(() => icStock.SetVisibility(false));

        public void ShowStock(Tuple<string, string>[] stock) => UpdateUi(() =>
        {
            icStock.ItemsSource = stock;
            icStock.SetVisibility(true);
        });

        public void ShowDescription(string description) => UpdateUi(() =>
        {
            txtDescription.Text = description;
            txtDescription.SetVisibility(true);
        });

        public void ShowHtmlDescription(string htmlDescription) => UpdateUi(async () =>
        {
            // The web view is shown first; NavigateToString needs the CoreWebView2 ready, which
            // EnsureCoreWebView2Async awaits.
            wvDescription.SetVisibility(true);
            await wvDescription.EnsureCoreWebView2Async();
            wvDescription.NavigateToString(htmlDescription);
        });

        public void HideDescription() => UpdateUi(() =>
        {
            // Both forms are hidden, whichever one was shown last.
            txtDescription.SetVisibility(false);
            wvDescription.SetVisibility(false);
        });
    }
}
