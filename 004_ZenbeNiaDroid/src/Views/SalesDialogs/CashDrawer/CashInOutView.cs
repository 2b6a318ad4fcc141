/*
 * Binds the cash drawer in/out dialog: an amount box, a method radio-group combo, a notes box, a
 * toolbar accept button, and the base back button as Cancel. SetupViewInterface creates the accept
 * button before it wires the amount box, because the amount box's done action is linked to it.
 */
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.Logic;
using Gravity = Android.Views.GravityFlags;
using View = Android.Views.View;

namespace ZenbeNia.Droid.Views.SalesDialogs.CashDrawer
{
    public class CashInOutView : DialogViewBase<ICashInOutView>, ICashInOutView
    {
        public IButton Cancel => BackButton;

        public ITextBox Amount { get; private set; }

        public IComboBox Method { get; private set; }

        public ITextBox Notes { get; private set; }

        public IButton Accept { get; private set; }

        public override int LayoutId => Resource.Layout.dialog_cashinout;

        /// <summary>
        /// Returns the id of the same Value box that becomes Amount.
        /// </summary>
        public override int? FocusId => Resource.Id.Value;

        public override void SetupViewInterface(View view)
        {
            // Accept has to exist before the amount chain below, because LinkDoneTo receives it.
            Accept = CreateToolbarGenericAccept();
            // The currency symbol is shown as a prefix, the text is centred, and everything is
            // selected on focus, so typing replaces the previous value.
            Amount = view.FindViewById<ExtendedTextBox2>(Resource.Id.Value).SetPrefixText(Finance.CurrencySymbol).TrySetGravity(Gravity.Center).SetSelectAllOnFocus(true).LinkDoneTo(Accept);
            Notes = view.FindViewById<ExtendedTextBox2>(Resource.Id.ReasonOrNotes);
            Method = view.FindViewById<ExtendedRadioGroupCombo>(Resource.Id.ZMethod);
        }
    }
}
