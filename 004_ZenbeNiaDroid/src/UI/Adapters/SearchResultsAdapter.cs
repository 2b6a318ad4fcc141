/*
 * Shows mixed search results in which each entry is a Tuple of a Customer and a Product. A
 * non-null Customer makes the entry a customer row; otherwise the Product is shown. Each view
 * holder raises Click or InfoClick with its current model, and CreateViewHolder connects those to
 * the adapter's own events, so subscribers on the adapter receive taps from every row.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Droid.UI.Adapters
{
	public class SearchResultsAdapter : RecyclerAdaperBase<Tuple<Customer,Product>, SearchResultsViewHolder>
	{

		public event Action<Tuple<Customer, Product>> Click;
		public event Action<Tuple<Customer, Product>> InfoClick;

        public override int LayoutId => Resource.Layout.search_result_item;


        private void Card_Click(Tuple<Customer, Product> sale)
        {
	        Click?.Invoke(sale);
        }

        private void Info_Click(Tuple<Customer, Product> sale)
        {
	        InfoClick?.Invoke(sale);
        }

        protected override void Bind(SearchResultsViewHolder vh, Tuple<Customer, Product> item)
        {
	        // Each branch sets the visibility of UserIcon, ProductIcon and RightText, because
	        // RecyclerView reuses holders between customer and product rows.
	        if (item.Item1 != null) {
		        vh.UserIcon.Visibility = ViewStates.Visible;
		        vh.ProductIcon.Visibility = ViewStates.Gone;
		        vh.RightText.Visibility = ViewStates.Gone;

		        if (!string.IsNullOrEmpty(item.Item1.Company)) {
			        var company = item.Item1.Company;
			        var suffix = $" {item.Item1.GetFullName()}";

			        var formattedText = new SpannableString($"{company}{suffix}");
			        // Only the company prefix is bold. With company "ABC", the label reads "ABC "
			        // followed by the full name, and the span covers characters 0 to 3.
			        // ExclusiveExclusive keeps the bold from spreading to text inserted at the
			        // span's edges.
			        formattedText.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, company.Length, SpanTypes.ExclusiveExclusive);

			        vh.Label.TextFormatted = formattedText;
		        } else {
			        vh.Label.Text = item.Item1.GetFullName();
		        }
	        } else {
		        vh.UserIcon.Visibility = ViewStates.Gone;
		        vh.ProductIcon.Visibility = ViewStates.Visible;
		        // This branch relies on Item2 being non-null whenever Item1 is null.
		        vh.Label.Text = item.Item2.Name;

		        // A zero retail price hides the right-hand text instead of showing a formatted
		        // zero.
		        if (item.Item2.Retail != decimal.Zero) {
			        vh.RightText.Text = Finance.FormatTrimTrailingZeros(item.Item2.Retail);
			        vh.RightText.Visibility = ViewStates.Visible;
		        } else {
			        vh.RightText.Visibility = ViewStates.Gone;
		        }
	        }
        }

        protected override SearchResultsViewHolder CreateViewHolder(View view)
        {
	        var vh = new SearchResultsViewHolder(view);
	        // The subscription is made once per holder. Rebinding the holder to another item needs
	        // no rewiring, because the holder sends its Model at tap time.
	        vh.Click += this.Card_Click;
	        vh.InfoClick += this.Info_Click;
            return vh;
        }
    }

    
    public class SearchResultsViewHolder : RecyclerViewHolderBase<Tuple<Customer, Product>>
    {
	    public ImageView UserIcon { get; }
	    public ImageView ProductIcon { get; }
	    public TextView Label { get; }
        public TextView RightText { get; }
	    public ImageButton InfoButton { get; }


        public event Action<Tuple<Customer, Product>> Click;
	    public event Action<Tuple<Customer, Product>> InfoClick;

	    public SearchResultsViewHolder(View itemView) : base(itemView)
	    {
		    var card = itemView.FindViewById<LinearLayout>(Resource.Id.card);
		    card.Click += (s, e) => Click?.Invoke(this.Model);

		    InfoButton = itemView.FindViewById<ImageButton>(Resource.Id.btnInfo);
		    InfoButton.Click += (s, e) => InfoClick?.Invoke(this.Model);

		    UserIcon = itemView.FindViewById<ImageView>(Resource.Id.user_icon);
		    ProductIcon = itemView.FindViewById<ImageView>(Resource.Id.product_icon);
		    Label = itemView.FindViewById<TextView>(Resource.Id.left_label);
		    RightText = itemView.FindViewById<TextView>(Resource.Id.right_label);
		}
    }
}
