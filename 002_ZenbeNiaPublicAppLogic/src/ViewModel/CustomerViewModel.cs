/*
 * Presents one Customer on a detail view together with its category. The category is fetched
 * through the lookup service when the view model is built, and again whenever a new customer is
 * passed to Refresh. Every other property reads straight from the current Customer, and each Has
 * flag tests the underlying field directly rather than the property. After Customer and Category
 * are replaced, OnAllPropertiesChanged is called so readers of any property see the new values.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class CustomerViewModel : ViewModelBase
    {
        /// <summary>
        /// Kept so that Refresh(Customer) can repeat the category lookup for a replacement
        /// customer.
        /// </summary>
        private readonly ILookupService _lookupService;

        public Customer Customer { get; private set; }
        public CustomerCategory Category { get; private set; }

        public CustomerViewModel(
            Customer customer, ILookupService lookupService)
        {
            _lookupService = lookupService;
            this.Customer = customer;
            Category = lookupService.LookupCustomerCategory(customer);
        }

        /// <summary>
        /// Keeps the same Customer and Category and only raises notification. The category is not
        /// looked up again, so a category change on the same object shows only after
        /// Refresh(Customer).
        /// </summary>
        public void Refresh()
        {
            OnAllPropertiesChanged();
        }

        public void Refresh(Customer customer)
        {
            // Both fields are set before notifying, so any property read during notification
            // already sees the new customer and its matching category.
            this.Customer = customer;
            Category = _lookupService.LookupCustomerCategory(customer);
            OnAllPropertiesChanged();
        }

        public string FullName
        {
            get
            {
                return Customer.GetFullName();
            }
        }

        public bool HasCategory
        {
            get
            {
                return Category != null;
            }
        }

        public string CategoryName
        {
            get
            {
                // A null Category yields an empty name here and a null color below, consistent
                // with HasCategory being false.
                return Category?.Name ?? String.Empty;
            }
        }

        public int? CategoryColor
        {
            get
            {
                return Category?.Color;
            }
        }

        public string Company
        {
            get
            {
                return Customer.Company;
            }
        }

        public bool HasCompany
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.Company);
            }
        }

        public string Phone
        {
            get
            {
                return Customer.Phone;
            }
        }

        public bool HasPhone
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.Phone);
            }
        }

        /// <summary>
        /// Unlike the list row, phone and mobile stay separate here, and each has its own flag.
        /// </summary>
        public string PhoneMobile
        {
            get
            {
                return Customer.Mobile;
            }
        }

        public bool HasPhoneMobile
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.Mobile);
            }
        }

        public string Address
        {
            get
            {
                return Customer.Address;
            }
        }

        public bool HasAddress
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.Address);
            }
        }

        public string AddressShipping
        {
            get
            {
                return Customer.AddressShipping;
            }
        }

        public bool HasAddressShipping
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.AddressShipping);
            }
        }

        public string Email
        {
            get
            {
                return Customer.Email;
            }
        }

        public bool HasEmail
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.Email);
            }
        }

        public string Notes
        {
            get
            {
                return Customer.Notes;
            }
        }

        public bool HasNotes
        {
            get
            {
                return !String.IsNullOrEmpty(Customer.Notes);
            }
        }
    }
}
