using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Views
{
    /// <summary>
    /// Interaction logic for BarcodeEntryView.xaml
    /// </summary>
    public partial class BarcodeEntryView : DialogView, Public.AppLogic.View.IBarcodeEntryView
    {
        /// <summary>
        /// The view exposes its XAML controls only through the app-logic control interfaces that
        /// IBarcodeEntryView declares.
        /// </summary>
        public BarcodeEntryView() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Gets the barcode.
        /// </summary>
        /// <value>The barcode.</value>
        public Public.AppLogic.Controls.ITextBox ManualBarcode
        {
            get
            {
                return txtManual;
            }
        }

        /// <summary>
        /// Gets the manual barcode accept.
        /// </summary>
        /// <value>The manual barcode accept.</value>
        public Public.AppLogic.Controls.IButton ManualBarcodeAccept
        {
            get
            {
                return btnAccpet;
            }
        }
        /// <summary>
        /// Gets the cancel.
        /// </summary>
        /// <value>The cancel.</value>
        public Public.AppLogic.Controls.IButton Cancel
        {
            get
            {
                return btnCancel;
            }
        }
        /// <summary>
        /// Gets the busy.
        /// </summary>
        /// <value>The busy.</value>
        public Public.AppLogic.Controls.IProgressBar Busy
        {
            get
            {
                return pbBusy;
            }
        }
        /// <summary>
        /// Gets the footer.
        /// </summary>
        /// <value>The footer.</value>
        public Public.AppLogic.Controls.IButton Footer
        {
            get { return btnFooter; }
        }
        /// <summary>
        /// Gets the start scan.
        /// </summary>
        /// <value>The start scan.</value>
        public Public.AppLogic.Controls.IButton StartCameraScan
        {
            get
            {
                // Returns a new button on every read, not a control from the XAML layout, so two
                // reads never give the same instance.
                return new Controls.ExtendedButton();
            }
        }
        
        /// <summary>
        /// Hides the inherited TitleColor. A value set through this type is stored only here, and
        /// code holding a DialogView reference reads the base member instead.
        /// </summary>
        public new Public.AppLogic.View.Colors TitleColor { get; set; }
    }
}
