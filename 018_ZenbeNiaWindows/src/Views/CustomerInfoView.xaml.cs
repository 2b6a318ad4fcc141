/*
 * Exposes the customer-info dialog's buttons to shared app logic through the IButton abstraction
 * and keeps its view model in the WPF DataContext, so XAML bindings and code read the same object.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Windows.Controls;
using System.Windows;

namespace ZenbeNia.Windows.Views
{
    /// <summary>
    /// Interaction logic for CustomerInfoView.xaml
    /// </summary>
    public partial class CustomerInfoView : DialogView, ICustomerInfoView
    {
        public CustomerInfoView() : base()
        {
            InitializeComponent();
        }

        public IButton Back
        {
            get
            {
                return btnCancel;
            }
        }

        /// <summary>
        /// The getter casts DataContext directly, so it returns null when nothing is set and throws
        /// an InvalidCastException if DataContext holds any other type; set it only through this
        /// property.
        /// </summary>
        public CustomerInfoViewModel ViewModel
        {
            get
            {
                return (CustomerInfoViewModel)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        public IButton Edit
        {
            get
            {
                return btnEdit;
            }
        }

        public IButton Recreate
        {
            get
            {
                return btnRecreate;
            }
        }

        public IButton Recall
        {
            get
            {
                return btnRecall;
            }
        }
        public IButton PayAccount
        {
            get
            {
                return btnPayAccount;
            }
        }

        /// <summary>
        /// Same pattern as the other buttons, written as an expression-bodied property.
        /// </summary>
        public IButton BuyMembership => btnBuyMembership;
    }
}
