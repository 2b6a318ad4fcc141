/*
 * Wraps a customer display device so that any list or picker bound to it shows the device's Name
 * through the ToString override.
 */
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class CustomerDisplayViewModel : ViewModelBase
    {
        public CustomerDisplayViewModel(ICustomerDisplay customerDisplay)
        {
            CustomerDisplay = customerDisplay;
        }

        public ICustomerDisplay CustomerDisplay { get; }

        public override string ToString()
        {
            return CustomerDisplay.Name;
        }
    }
}
