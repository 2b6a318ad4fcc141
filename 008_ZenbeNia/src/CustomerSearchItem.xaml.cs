/*
 * Displays one customer's name and a one-line address, with an info button that raises
 * InfoClicked. The constructor that takes a Customer also hooks Loaded and Unloaded. This means
 * the item listens to the customer's PropertyChanged only while it is in the visual tree, and it
 * refreshes both texts on each change. The XmlNode constructor builds the customer from XML and
 * sets the texts once, without those hooks. When the address is empty, ShowOnlyName removes the
 * address parts from the text.
 */
using System;
using System.Windows;
using System.Xml;
using System.Windows.Controls;
using System.ComponentModel;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for CustomerSearchItem.xaml
    /// </summary>
    public partial class CustomerSearchItem : UserControl
    {
        public event EventHandler InfoClicked;

        public CustomerSearchItem()
        {
            InitializeComponent();
        }

        public CustomerSearchItem(XmlNode customer)
        {
            InitializeComponent();

            this.Customer = new Customer(customer);

            CustomerName.Text = this.Customer.CompleteName;
            // Line breaks become spaces so a multi-line address fits on one line, e.g. "1 Main
            // St\r\nSpringfield" becomes "1 Main St Springfield".
            CustomerAddress.Text = this.Customer.Address.Replace("\r\n", " ");
            if(String.IsNullOrEmpty(CustomerAddress.Text))
            {
                ShowOnlyName();
            }
        }

        public CustomerSearchItem(Customer customer)
        {
            InitializeComponent();

            this.Customer = customer;

            CustomerName.Text = this.Customer.CompleteName;
            CustomerAddress.Text = this.Customer.Address.Replace("\r\n", " ");
            if (String.IsNullOrEmpty(CustomerAddress.Text))
            {
                ShowOnlyName();
            }
            this.Loaded += new RoutedEventHandler(CustomerSearchItem_Loaded);
            this.Unloaded += new RoutedEventHandler(CustomerSearchItem_Unloaded);
        }

        void CustomerSearchItem_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.Customer != null)
            {
                this.Customer.PropertyChanged += new PropertyChangedEventHandler(Customer_PropertyChanged);
            }
            // Refreshing on every load picks up changes made while the item was unloaded and
            // therefore not subscribed.
            CustomerName.Text = this.Customer.CompleteName;
            CustomerAddress.Text = this.Customer.Address.Replace("\r\n", " ");
        }

        public Customer Customer
        { get; set; }

        void CustomerSearchItem_Unloaded(object sender, RoutedEventArgs e)
        {
            if(this.Customer != null)    
            {
                // Detaching stops the customer's event from holding a reference to this item after
                // it leaves the tree.
                this.Customer.PropertyChanged -= Customer_PropertyChanged;
            }
        }


        void Customer_PropertyChanged(object sender, PropertyChangedEventArgs e)
       {
            if (this.Customer == null)
                return;

            CustomerName.Text = this.Customer.CompleteName;
            CustomerAddress.Text = this.Customer.Address.Replace("\r\n", " ");
        }

        internal void ShowOnlyName()
        {
            // Removes both the address label and the address value from CustomerInfo, then makes
            // the remaining name text one unit smaller.
            CustomerInfo.Inlines.Remove(CustomerAddressLB);
            CustomerInfo.Inlines.Remove(CustomerAddress);
            CustomerInfo.FontSize -= 1;
        }

        private void InfoButton_Click(object sender, RoutedEventArgs e)
        {
            OnInfoClicked();
        }

        private void OnInfoClicked()
        {
            if (InfoClicked != null)
                InfoClicked(this, new EventArgs());
        }
    }
}
