using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Customer view controller is an instance view
    /// </summary>
    public class CustomerController : CrudControllerBase<Model.Customer, ICustomerView>
    {
        public CustomerController(ISyncService syncService, ICrudWebService<Customer> webService)
            : base(syncService, webService)
        {
        }

        ///<summary>
        ///As soon as we create or save a new customer, apply this customer to the sale and return to the StartSale page
        ///</summary>
        public bool SetForSale { get; set; }

        /// <summary>
        /// Called by the base to make a fresh customer when none is being edited; the id comes from
        /// the base class.
        /// </summary>
        protected override Model.Customer Create(int id)
        {
            return new Model.Customer(id);
        }

        /// <summary>
        /// Copies the stored customer into the form; the model's Name holds the first name.
        /// </summary>
        protected override void Load(Model.Customer customer)
        {
            View.FirstName = customer.Name;
            View.LastName = customer.LastName;
            View.Email = customer.Email;
        }

        /// <summary>
        /// Writes the form back into the customer before the base class sends it; no validation
        /// happens here.
        /// </summary>
        protected override void Save(Model.Customer customer)
        {
            customer.Name = View.FirstName;
            customer.LastName = View.LastName;
            customer.Email = View.Email;
        }

        protected override string CreateTitle
        {
            get
            {
                return "Create Customer";
            }
        }

        protected override string CreatingTitle
        {
            get
            {
                return "Creating customer...";
            }
        }

        protected override string UpdateTitle
        {
            get
            {
                return "Update Customer";
            }
        }

        protected override string UpdatingTitle
        {
            get
            {
                return "Updating customer...";
            }
        }

        /// <summary>
        /// Runs after the web service call succeeds, so the sale only gets a customer that was
        /// actually saved.
        /// </summary>
        protected override void CreatedOrUpdated(Model.Customer item)
        {
            if (SetForSale)
            {
                var saleManager = IoC.Resolve<ISaleManager>();
                //apply the item we just created and return to where we were
                saleManager.SetCustomer(item);
                // Pops back past this screen and any between it and the sale screen, so the staff
                // land on the sale the customer was applied to.
                PopToViewController<SalesController>();
            }
            else
            {
                PopViewController();
            }
        }
    }
}
