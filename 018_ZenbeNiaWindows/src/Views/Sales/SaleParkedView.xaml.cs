/*
 * Code-behind for a sale screen that exposes back, new-sale and receipt print or email controls
 * through ISaleParkedView, and shows an HTML receipt in the wbReceipt browser. ShowHtmlReceipt
 * appends a small print script to the markup before loading it, and the button click handler later
 * calls that script, so printing only works once a receipt has been shown.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Views.Sales
{
    /// <summary>
    /// Interaction logic for SaleParkedView.xaml
    /// </summary>
    public partial class SaleParkedView : DialogView, ISaleParkedView
    {
        #region Constructor

        public SaleParkedView()
        {
            InitializeComponent();
            // Points the base view's TitleLabel at txtTitle, which exists only after
            // InitializeComponent has run.
            this.TitleLabel = this.txtTitle;
        }

        #endregion

        #region ISaleParkedView members

        public IButton Back => btnBack;

        public ICheckBox PrintReceipt => cbPrintReceipt;

        public ICheckBox EmailReceipt => cbEmailReceipt;

        public ITextBox EmailReceiptAddress => txtEmail;

        public IButton NewSale => btnNewSale;

        public void HideHtmlReceipt()
        {
            this.wbReceipt.SetVisibility(false);
        }

        public void ShowHtmlReceipt(string html)
        {
            // Adds a doPrint function to the page so ExtendedButton_Click can call window.print
            // inside the loaded receipt.
            html = html + "<script> function doPrint() { window.print(); }</script>";
            this.wbReceipt.NavigateToString(html);
            this.wbReceipt.SetVisibility(true);
        }

        #endregion

        private void ExtendedButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any script error, for example when no receipt is loaded and doPrint is
                // undefined, is swallowed, so the click then does nothing.
                this.wbReceipt.InvokeScript("doPrint");
            }
            catch
            {
            }
        }
    }
}
