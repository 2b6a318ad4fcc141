/*
 * Binds the payment dialog, using a separate layout on tablets. The dialog has payment method
 * buttons, an amount box, split controls, and a row of quick cash amount buttons.
 * SetupViewInterface finds each control by id and wraps account and loyalty as split buttons, each
 * with its own progress bar. It also inflates a split menu into the toolbar for item and people
 * splits. ShowAmountButtons rebuilds the quick amount row from (amount, flag) tuples, and each
 * button raises AmountClicked with its own tuple. HideAmountButtons collapses the row and its
 * label.
 */
using System;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using IPaymentView = ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;
using ZenbeNia.Droid.UI.Wrapper;
using ZenbeNia.Public.Logic;
using ZenbeNia.Droid.Platform;
using View = Android.Views.View;
using LinearLayout = Android.Widget.LinearLayout;
using TextView = Android.Widget.TextView;
using ProgressBar = Android.Widget.ProgressBar;
using Gravity = Android.Views.GravityFlags;
using AndroidX.Core.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.AppCompat.Widget;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    public class PaymentView : DialogViewBase<IPaymentView>, IPaymentView
    {
        /// <summary>
        /// The opacity applied to the payment method buttons when they are disabled.
        /// </summary>
        public const float ButtonDisabledAlpha = 0.5f;

        private LinearLayout _cashButtonsContainer;
        private TextView _cashButtonsLabel;

        /// <summary>
        /// Tablets and phones inflate different layouts. SetupViewInterface searches both for the
        /// same ids.
        /// </summary>
        public override int LayoutId => DeviceInfo.Tablet ? Resource.Layout.dialog_payment_tablet : Resource.Layout.dialog_payment;

        public ITextBox Amount { get; private set; }

        public IButton Cash { get; private set; }

        public IButtonContextMenu Eftpos { get; private set; }

        public IButton EftposSecondary { get; private set; }

        public IButton EftposWithCash { get; private set; }
        
        public IButton Centrapay { get; private set; }

        public ISplitButton Account { get; private set; }

        public ISplitButton Loyalty { get; private set; }

        public IButton CancelSplit { get; private set; }

        public IButton Bank { get; private set; }

        public IButton Custom1 { get; private set; }

        public IButton Custom2 { get; private set; }

        public IButton Custom3 { get; private set; }

        public IButton Custom4 { get; private set; }

        public IButton Custom5 { get; private set; }

        public IButton Custom6 { get; private set; }

        public IButton ItemSplit { get; private set; }

        public IButton PeopleSplit { get; private set; }

        public IButton GiftCard { get; private set; }

        public IProgressBar AccountLoading { get; private set; }

        public IProgressBar LoyaltyLoading { get; private set; }

        public ITextBlock SplitMessage { get; private set; }

        public IButton Cancel => BackButton;

        public event EventHandler F2Pressed;

        public event EventHandler EscapePressed;

        /// <summary>
        /// Raised with the tuple of the quick amount button that was pressed. Item1 is the amount,
        /// and Item2 chose the filled style over the outlined one.
        /// </summary>
        public event Action<Tuple<decimal, bool>> AmountClicked;

        /// <summary>
        /// Collapses the row and its label together. ShowAmountButtons makes both visible again.
        /// </summary>
        public void HideAmountButtons()
        {
            _cashButtonsContainer.Visibility = ViewStates.Gone;
            _cashButtonsLabel.Visibility = ViewStates.Gone;
        }

        public override void SetupViewInterface(View view)
        {
            _cashButtonsContainer = view.FindViewById<LinearLayout>(Resource.Id.CashButtons);
            _cashButtonsLabel = view.FindViewById<TextView>(Resource.Id.CashButtonsLabel);

            Cash = view.FindViewById<ExtendedButton>(Resource.Id.Payment1).SetDisabledAlpha(ButtonDisabledAlpha);
            // The resource ids do not follow property order. Payment2 is Eftpos, Payment8 is
            // EftposWithCash and Payment9 is Centrapay, so match controls by id when editing the
            // layouts.
            Eftpos = view.FindViewById<ExtendedButton>(Resource.Id.Payment2).SetDisabledAlpha(ButtonDisabledAlpha);
            EftposWithCash = view.FindViewById<ExtendedButton>(Resource.Id.Payment8).SetDisabledAlpha(ButtonDisabledAlpha);
            Centrapay = view.FindViewById<ExtendedButton>(Resource.Id.Payment9).SetDisabledAlpha(ButtonDisabledAlpha);
            
            // Account and loyalty are each wrapped as a split button whose menu view follows the
            // button's visibility. Each also gets a separate ProgressBarWrapper for its loading
            // indicator.
            Account = new ExtendedSplitButtonWrapper(view.FindViewById<ExtendedButton>(Resource.Id.Payment3).SetDisabledAlpha(ButtonDisabledAlpha).BindVisibilityTo(view.FindViewById<View>(Resource.Id.Payment3Menu)));
            AccountLoading = new ProgressBarWrapper(view.FindViewById<ProgressBar>(Resource.Id.Payment3Progress), false);

            Loyalty = new ExtendedSplitButtonWrapper(view.FindViewById<ExtendedButton>(Resource.Id.Payment4).SetDisabledAlpha(ButtonDisabledAlpha).BindVisibilityTo(view.FindViewById<View>(Resource.Id.Payment4Menu)));
            LoyaltyLoading = new ProgressBarWrapper(view.FindViewById<ProgressBar>(Resource.Id.Payment4Progress), false);
            // The six custom buttons take their background tint from the profile before the
            // disabled alpha is set.
            Custom1 = view.FindViewById<ExtendedButton>(Resource.Id.Payment5).SetBackgroundTintToProfile().SetDisabledAlpha(ButtonDisabledAlpha);
            Custom2 = view.FindViewById<ExtendedButton>(Resource.Id.Payment10).SetBackgroundTintToProfile().SetDisabledAlpha(ButtonDisabledAlpha);
            Custom3 = view.FindViewById<ExtendedButton>(Resource.Id.Payment11).SetBackgroundTintToProfile().SetDisabledAlpha(ButtonDisabledAlpha);
            Custom4 = view.FindViewById<ExtendedButton>(Resource.Id.Payment12).SetBackgroundTintToProfile().SetDisabledAlpha(ButtonDisabledAlpha);
            Custom5 = view.FindViewById<ExtendedButton>(Resource.Id.Payment13).SetBackgroundTintToProfile().SetDisabledAlpha(ButtonDisabledAlpha);
            Custom6 = view.FindViewById<ExtendedButton>(Resource.Id.Payment14).SetBackgroundTintToProfile().SetDisabledAlpha(ButtonDisabledAlpha);
            Bank = view.FindViewById<ExtendedButton>(Resource.Id.Payment6).SetDisabledAlpha(ButtonDisabledAlpha);
            GiftCard = view.FindViewById<ExtendedButton>(Resource.Id.Payment7).SetDisabledAlpha(ButtonDisabledAlpha);

            CancelSplit = view.FindViewById<ExtendedButton>(Resource.Id.CancelButton);
            // The scroll view around the split message follows the message block's visibility.
            SplitMessage = view.FindViewById<ExtendedTextBlock>(Resource.Id.SplitMessage).BindVisibilityTo(view.FindViewById(Resource.Id.SplitMessageScrollView));
            
            // Kept in a local variable so the box can be styled in the primary colour before it is
            // stored as Amount.
            var amount = view.FindViewById<ExtendedTextBox2>(Resource.Id.Amount).SetPrefixText(Finance.CurrencySymbol).TrySetGravity(Gravity.Center).SetSelectAllOnFocus(true);
            
            amount.SetStyleColor(new Color(ContextCompat.GetColor(Context, Resource.Color.Primary)));
            Amount = amount;
            Toolbar.SetBackgroundResource(Resource.Color.Primary);
            // The split menu has to be inflated before the ToolbarMenuItemButton wrappers are
            // created, because they refer to the ItemSplit and PeopleSplit items in it.
            Toolbar.InflateMenu(Resource.Menu.menu_sales_split);
            ItemSplit = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.ItemSplit);
            PeopleSplit = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.PeopleSplit);

            view.FindViewById<ExtendedScrollView>(Resource.Id.PaymentScrollView).SetEdgeEffectColor(ContextCompat.GetColor(Context, Resource.Color.Primary).ToAndroidColor());
            view.FindViewById<ExtendedHorizontalScrollView>(Resource.Id.CashButtonsScrollView).SetEdgeEffectColor(ContextCompat.GetColor(Context, Resource.Color.Primary).ToAndroidColor());
        }

        public void ShowAmountButtons(Tuple<decimal, bool>[] paymentOptions)
        {
            try
            {
                // The old buttons are removed first, so repeated calls replace the row instead of
                // appending to it. This happens even when the Context check below returns early.
                _cashButtonsContainer.RemoveAllViews();

                // Without a Context no buttons are built, and the row's visibility is left as it
                // was.
                if (Context == null)
                    return;

                foreach (var item in paymentOptions)
                {
                    // True gives a filled button in the primary colour with white text. False
                    // gives an outlined button whose text and outline use the primary colour.
                    if (item.Item2)
                    {
                        // The label is Finance.Format output with ".00" removed. For example, if
                        // 20 formats as "$20.00" the label reads "$20", while 20.50 keeps its
                        // cents. Each button is 100dp wide, and -2 makes its height WRAP_CONTENT.
                        var button = new ExtendedButton(Context)
                    {
                            Text = Finance.Format(item.Item1).Replace(".00", ""),
                            LayoutParameters = new LinearLayout.LayoutParams(UiExtensions.DpToPx(Context, 100), -2)
                        {
                                MarginEnd = UiExtensions.ResourceDimen(Context, Resource.Dimension.one_und)
                        }
                    };
                        // Each iteration captures its own foreach item, so every button raises
                        // AmountClicked with its own tuple.
                        button.Click += (s, e) => AmountClicked?.Invoke(item);

                        button.SetTextColor(Color.White);
                        button.BackgroundTintList = ContextCompat.GetColorStateList(Context, Resource.Color.Primary);
                        _cashButtonsContainer.AddView(button);
                    
                    }
                    else
                    {
                        var button = new ExtendedButtonOutlined(Context, null, Resource.Attribute.outlinedButtonStyle)
                        {
                            Text = Finance.Format(item.Item1).Replace(".00", ""),
                            LayoutParameters = new LinearLayout.LayoutParams(UiExtensions.DpToPx(Context, 100), -2)
                        {
                                MarginEnd = UiExtensions.ResourceDimen(Context, Resource.Dimension.one_und)
                        }
                        };
                        button.Click += (s, e) => AmountClicked?.Invoke(item);
                        
                        button.SetTextColor(UiExtensions.ToColorStateList(ContextCompat.GetColor(Context, Resource.Color.Primary).ToAndroidColor()));
                        button.SetColor(ContextCompat.GetColor(Context, Resource.Color.Primary).ToAndroidColor());
                        _cashButtonsContainer.AddView(button);
                    }
                    
                }

                // The row and its label are shown only after every button has been added. This
                // also happens for an empty array, which leaves an empty row visible.
                _cashButtonsContainer.Visibility = ViewStates.Visible;
                _cashButtonsLabel.Visibility = ViewStates.Visible;
            }
            catch (Exception e)
            {
                // Any failure while building the row is logged and swallowed. The row keeps
                // whatever buttons were added before the failure, and its visibility is not
                // changed.
                LogManager.Get<PaymentView>().Exception("EXCEPTION", e);
            }
        }
    }
}
