/*
 * Maps the open-register screen's controls onto IOpenRegisterView: a starting-balance entry box
 * plus complete, cancel, open-cash-drawer and calculate buttons, each property returning the same
 * control on every read.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;

namespace ZenbeNia.Windows.Views.Sales
{
    public partial class OpenRegisterView : IOpenRegisterView
    {
        public OpenRegisterView()
        {
            InitializeComponent();
        }

        public ITextBox StartingBalance => txtStartingBalance;
        public IButton Complete => btnComplete;
        public IButton Cancel => btnCancel;
        public IButton OpenCashDrawer => btnOpenCashDrawer;
        public IButton CalculateStartingBalance => btnCalculate;
    }
}
