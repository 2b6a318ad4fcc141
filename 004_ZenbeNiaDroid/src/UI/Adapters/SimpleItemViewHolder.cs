/*
 * Wraps a two-text card row, exposing its texts, clickability and a click callback as plain
 * properties so binding code need not touch the views.
 */
using Android.Views;
using Android.Widget;
using System;
using AResource = Android.Resource;
using AndroidX.CardView.Widget;
using Google.Android.Material.Card;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class SimpleItemViewHolder<T> : RecyclerViewHolderBase<T>
    {
        private TextView _leftTextView;
        private TextView _rightTextView;
        private MaterialCardView _card;

        public string LeftText
        {
            get { return _leftTextView.Text; }
            set { _leftTextView.Text = value; }
        }

        public string RightText
        {
            get { return _rightTextView.Text; }
            set { _rightTextView.Text = value; }
        }

        public bool Clickable
        {
            get { return _card.Clickable; }
            // Delegates straight to the card view.
            set { _card.Clickable = value; }
        }

        /// <summary>
        /// Invoked on card click when set; it stays on the holder after recycling until binding
        /// code replaces it.
        /// </summary>
        public Action Clicked { get; set; }

        public SimpleItemViewHolder(View itemView)
            : base(itemView)
        {
            _leftTextView = itemView.FindViewById<TextView>(Resource.Id.SimpleItemLeftText);
            _rightTextView = itemView.FindViewById<TextView>(Resource.Id.SimpleItemRightText);
            _card = itemView.FindViewById<MaterialCardView>(Resource.Id.simpleItemCard);
            _card.Click += (s, e) => 
            { 
                Clicked?.Invoke(); 
            };
            
        }
    }
}
