/*
 * Backs the dialog that opens a cash drawer session. It exposes the starting balance entry box, an
 * accept button and two drawer buttons through IOpenRegisterView, with initial focus on the
 * balance box.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.Logic;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;

namespace ZenbeNia.Droid.Views.Tablet.Sales.CashDrawer
{
    public class StartCashDrawerBalanceView : DialogViewBase<IOpenRegisterView>, IOpenRegisterView
    {
        public ITextBox StartingBalance { get; private set; }
        public IButton Complete { get; private set; }
        public IButton Cancel => BackButton;
        public override int LayoutId => Resource.Layout.CashDrawer_Start;

        public override int? FocusId => Resource.Id.starting_balance_textbox;

        public IButton OpenCashDrawer { get; private set; }
        public IButton CalculateStartingBalance { get; private set; }

        public override void SetupViewInterface(View view)
        {
            // Created before the text box so that LinkDoneTo receives the accept button rather
            // than null.
            Complete = CreateToolbarGenericAccept();
            // Shows the currency symbol as a prefix, centres input and selects all on focus, so
            // typing replaces the previous amount.
            StartingBalance = (view.FindViewById<ExtendedTextBox2>(Resource.Id.starting_balance_textbox)
                .SetPrefixText(Finance.CurrencySymbol)
                .TrySetGravity(GravityFlags.Center)
                .SetSelectAllOnFocus(true))
                .LinkDoneTo(Complete);
            OpenCashDrawer = view.FindViewById<ExtendedButton>(Resource.Id.bOpenCashDrawer);
            CalculateStartingBalance = view.FindViewById<ExtendedButtonOutlined>(Resource.Id.calculate_starting_balance);
        }
    }
}
