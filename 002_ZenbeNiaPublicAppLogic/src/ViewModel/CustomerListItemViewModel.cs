/*
 * Wraps one Customer as a row in a customer list, exposing read-only display strings built from
 * its fields, each with a Has flag beside it so a view can hide empty parts. Strings are rebuilt
 * from the Customer on every read, and nothing is cached. Each command, when executed, passes this
 * item back to the callback given at construction, so the list owner learns which row was used.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class CustomerListItemViewModel : ViewModelBase
    {
        public CustomerListItemViewModel(
            Customer customer,
            Action<CustomerListItemViewModel> clicked)
        {
            Customer = customer;
            // The lambda captures this, so the callback receives the row itself, and the delegate
            // is only invoked when the command runs. InfoClickCommand is not set by this
            // constructor and stays null.
            ClickCommand = new Command(() => clicked(this));
        }

        public CustomerListItemViewModel(
            Customer customer,
            Action<CustomerListItemViewModel> clicked,
            Action<CustomerListItemViewModel> info)
        {
            Customer = customer;
            ClickCommand = new Command(() => clicked(this));
            InfoClickCommand = new Command(() => info(this));
        }

        public Customer Customer { get; }

        public string FullName
        {
            get
            {
                return Customer.GetFullName();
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
                return !String.IsNullOrEmpty(Company);
            }
        }

        public string CompanyAndFullName
        {
            get
            {
                return Customer.GetCompanyAndFullName();
            }
        }

        public string Phone
        {
            get
            {
                // Collects only the non-empty numbers and joins them. Phone 555 and mobile 777
                // give "555, 777", a mobile alone gives "777", and neither gives an empty string,
                // which makes HasPhone false.
                List<string> parts = new List<string>();

                if (!String.IsNullOrEmpty(Customer.Phone))
                {
                    parts.Add(Customer.Phone);
                }

                if (!String.IsNullOrEmpty(Customer.Mobile))
                {
                    parts.Add(Customer.Mobile);
                }

                return String.Join(", ", parts);
            }
        }

        public bool HasPhone
        {
            get
            {
                return !String.IsNullOrEmpty(Phone);
            }
        }

        public string Address
        {
            get
            {
                List<string> parts = new List<string>();

                if (!String.IsNullOrEmpty(Customer.Address))
                {
                    parts.Add(Customer.Address);
                }

                // Joining the list keeps the result an empty string rather than null when Address
                // is missing, which is what HasAddress tests.
                return String.Join(Environment.NewLine, parts);
            }
        }

        public bool HasAddress
        {
            get
            {
                return !String.IsNullOrEmpty(Address);
            }
        }

        public Command ClickCommand { get; }
        public Command InfoClickCommand { get; }
    }
}
