/*
 * Inflates the sale layout into a custom LinearLayout and exposes its parts as properties for the
 * code driving the sale screen. Every constructor runs Init, which binds the child views and
 * re-raises each item event of the inner SaleItemsControl as this control's own event, so
 * subscribers never reach the item list directly. Item changes, scrolling and Editable are handed
 * on to that list. SetColor themes the action bars and buttons from one base colour.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Wrapper;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using Google.Android.Material.ProgressIndicator;
using Android.Runtime;
using Android.Graphics;
using AndroidX.Core.Graphics;

namespace ZenbeNia.Droid.Views
{
    /// <summary>
    /// The registered Java name lets layout XML declare this control by that tag.
    /// </summary>
    [Register("zenbenia.controls.Sale")]
    [DesignTimeVisible(true)]
    public class SaleControl : LinearLayout
    {
        private SaleItemsControl _saleItems;

        private LinearProgressIndicatorWrapper _pbCustomerBusy;

        private RelativeLayout _totalContainer;
        private TextView _totalLabel;
        private TextView _totalText;
        private TextView _totalTax;
        private TextView _totalCount;

        private LinearLayout _saleActions;
        private LinearLayout _saleSubActions;

        public string TotalLabel
        {
            get => _totalLabel.Text;
            set => _totalLabel.Text = value;
        }

        public string TotalText
        {
            get => _totalText.Text;
            set => _totalText.Text = value;
        }

        public bool TotalTextVisible
        {
            get => _totalContainer.Visibility == ViewStates.Visible;
            // Gone rather than Invisible, so the totals row takes no space when hidden; the getter
            // also reports false for Invisible.
            set => _totalContainer.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public string TaxTotalText
        {
            get => _totalTax.Text;
            set => _totalTax.Text = value;
        }

        public string TotalCount
        {
            get => _totalCount.Text;
            set => _totalCount.Text = value;
        }
        
        public ISplitButton ViewPayments { get; private set; }

        public bool Editable
        {
            get => _saleItems.Editable;
            set => _saleItems.Editable = value;
        }
        
        public SaleActionButton NotesAdd { get; private set; }
        public SaleActionButton NotesEdit { get; private set; }
        public SaleActionButton Guests { get; private set; }
        public SaleActionButton CustomerAdd { get; private set; }
        public SaleActionButton CustomerEdit { get; private set; }
        public ExtendedTextBlock CustomerMembership { get; private set; }
        public LinearProgressIndicatorWrapper CustomerBusy => _pbCustomerBusy;
        public ExtendedTextBlock DiscountTotal { get; private set; }
        public ExtendedButton Discount { get; private set; }
        public SaleActionButton DiningChoice { get; private set; }
        public SaleActionButton OrderNumber { get; private set; }

        public event Action<SaleItem> QuantityClicked;
        public event Action<SaleItem> PriceClicked;
        public event Action<SaleItem> RemoveItemClicked;
        public event Action<SaleItem> OptionsClicked;
        public event Action<SaleItem> CourseClicked;
        public event Action<SaleItem> NotesClicked;
        public event Action<SaleItem> DiscountClicked;

        public SaleControl(Context context) : base(context)
        {
            Init(context);
        }

        /// <summary>
        /// The attribute-set constructors are the ones Android uses when inflating this control
        /// from XML.
        /// </summary>
        public SaleControl(Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public SaleControl(Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context);
        }

        public SaleControl(Context context, global::Android.Util.IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes)
        {
            Init(context);
        }

        private void Init(Context context)
        {
            ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.SaleControl, this);

            _saleActions = FindViewById<LinearLayout>(Resource.Id.sale_controls);
            _saleSubActions = FindViewById<LinearLayout>(Resource.Id.sale_controls_sub);

            CustomerAdd = FindViewById<SaleActionButton>(Resource.Id.customer_add).SetImage(Resource.Mipmap.add_customer);
            CustomerEdit = FindViewById<SaleActionButton>(Resource.Id.customer_remove).SetImage(Resource.Mipmap.remove_customer);
            CustomerMembership = FindViewById<ExtendedTextBlock>(Resource.Id.customer_membership);

            NotesAdd = FindViewById<SaleActionButton>(Resource.Id.notes_add).SetImage(Resource.Mipmap.add_note);
            NotesEdit = FindViewById<SaleActionButton>(Resource.Id.notes_remove).SetImage(Resource.Mipmap.remove_note);

            Guests = FindViewById<SaleActionButton>(Resource.Id.guests).SetImage(Resource.Mipmap.guests);
            OrderNumber = FindViewById<SaleActionButton>(Resource.Id.order_number).SetImage(Resource.Mipmap.ordernum);
            DiningChoice = FindViewById<SaleActionButton>(Resource.Id.dining_choice).SetImage(Resource.Mipmap.dining_choice);


            Discount = FindViewById<ExtendedButton>(Resource.Id.customer_disc);
            DiscountTotal = FindViewById<ExtendedTextBlock>(Resource.Id.customer_disc_value);

            _pbCustomerBusy = new LinearProgressIndicatorWrapper(FindViewById<LinearProgressIndicator>(Resource.Id.customer_busy), true);

            _saleItems = FindViewById<SaleItemsControl>(Resource.Id.saleitems);
            // Each lambda reads the event when it fires, so handlers attached to this control
            // after Init still receive the item clicks.
            _saleItems.NotesClick += i => NotesClicked?.Invoke(i);
            _saleItems.DiscountClick += i => DiscountClicked?.Invoke(i);
            _saleItems.OptionsClick += i => OptionsClicked?.Invoke(i);
            _saleItems.CourseClick += i => CourseClicked?.Invoke(i);
            _saleItems.RemoveClick += i => RemoveItemClicked?.Invoke(i);
            _saleItems.PriceClick += i => PriceClicked?.Invoke(i);
            _saleItems.QuantityClick += i => QuantityClicked?.Invoke(i);

            _totalContainer = FindViewById<RelativeLayout>(Resource.Id.total_container);
            _totalLabel = FindViewById<TextView>(Resource.Id.total_label);
            _totalText = FindViewById<TextView>(Resource.Id.total_text);
            _totalTax = FindViewById<TextView>(Resource.Id.tax_total_text);
            _totalCount = FindViewById<TextView>(Resource.Id.total_count_text);
            // The payments area is wrapped from three views: the container and the paid and left
            // text.
            ViewPayments = new SplitButtonWrapper(FindViewById<RelativeLayout>(Resource.Id.payments), FindViewById<TextView>(Resource.Id.payments_paid), FindViewById<TextView>(Resource.Id.payments_left));
        }

        public void ItemAddedToSale(SaleItem item)
        {
            _saleItems.ItemAddedToSale(item);
        }

        public void ItemRemoved(SaleItem item)
        {
            _saleItems.ItemRemoved(item);
        }

        public void ItemUpdated(SaleItem item)
        {
            _saleItems.ItemUpdated(item);
        }

        public void ScrollToSaleItem(int index)
        {
            // The index is the item's position in the list and is scrolled to with animation.
            _saleItems.SmoothScrollToPosition(index);
        }

        public void SetSale(Sale sale)
        {
            // Replaces the shown items with the sale's Items list.
            _saleItems.SetItems(sale.Items);
        }

        public void SetColor(Color c)
        {
            // BlendARGB with 0.8 takes 80% white and 20% of c: pure red (255,0,0) gives about
            // (255,204,204), a light tint behind the main actions.
            _saleActions.SetBackgroundColor(new Color(ColorUtils.BlendARGB(c, Color.White, 0.8f)));
            // A ratio of 0.85 gives a lighter tint still, about (255,217,217) for pure red, so the
            // sub-actions bar stands apart from the main one.
            _saleSubActions.SetBackgroundColor(new Color(ColorUtils.BlendARGB(c, Color.White, 0.85f)));
            Discount.SetTextColor(c);
            CustomerAdd.SetTint(c);
            CustomerEdit.SetTint(c);
            NotesAdd.SetTint(c);
            NotesEdit.SetTint(c);
            Guests.SetTint(c);
            DiningChoice.SetTint(c);
            OrderNumber.SetTint(c);
        }
    }
}
