/*
 * Wraps a cash drawer so that any list or picker bound to it shows the drawer's Name through
 * ToString.
 */
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class CashDrawerViewModel : ViewModelBase
    {
        public CashDrawerViewModel(ICashDrawer cashDrawer)
        {
            CashDrawer = cashDrawer;
        }

        public ICashDrawer CashDrawer { get; }

        public override string ToString()
        {
            return CashDrawer.Name;
        }
    }
}
