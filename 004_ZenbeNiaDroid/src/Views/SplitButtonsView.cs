/*
 * Shows a dialog with a centred quantity box, an accept button and a container that grows one
 * split button at a time. SetupViewInterface must run before AddButton, since it finds the
 * container. Each added button shows a left and a right text and raises Clicked when its card is
 * tapped.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.Views
{
    public class SplitButtonsView : DialogViewBase<ISplitButtonsView>, ISplitButtonsView
    {
		private LinearLayout _splitButtonsContainer;

		public IButton Cancel => BackButton;

		public ITextBox Quantity { get; private set; }

		public IButton Accept { get; private set; }

		public override int LayoutId => Resource.Layout.SplitButton;

		public override void SetupViewInterface(Android.Views.View view)
		{
        	ExtendedButtonOutlined button = view.FindViewById<ExtendedButtonOutlined>(Resource.Id.splitbutton_accept);
			Accept = button;
			// The box centres its text, selects all text on focus so typing replaces it, and its
			// done key is linked to the accept button.
			Quantity = view.FindViewById<ExtendedTextBox2>(Resource.Id.splitbutton_input).TrySetGravity(GravityFlags.Center).SetSelectAllOnFocus(true).LinkDoneTo(button);
			_splitButtonsContainer = view.FindViewById<LinearLayout>(Resource.Id.splitbutton_container);
		}

        public ISplitButton AddButton(string leftText, string rightText)
        {
			var vAdded = new SplitButton(Context) { Text = leftText, RightText = rightText };
			// -1 and -2 are MATCH_PARENT and WRAP_CONTENT: full width, natural height, with a top
			// margin from the splitbuttonedge dimension between stacked buttons.
			vAdded.LayoutParameters = new LinearLayout.LayoutParams(-1, -2) { TopMargin = this.Context.ResourceDimen(Resource.Dimension.splitbuttonedge) };
			_splitButtonsContainer.AddView(vAdded);
			return vAdded;
		}

		private class SplitButton : LinearLayout, ISplitButton
		{
			public event EventHandler Clicked;
			public event EventHandler EnabledChanged;

			private TextView _right;
			private TextView _left;

			public SplitButton(Context context) : base(context)
			{
				// The element layout is inflated into this LinearLayout itself, so the button is
				// its own root.
				var v = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.SplitButtonElem, this);
				// The card is passed as the sender, not this SplitButton.
				v.FindViewById<ExtendedCardView>(Resource.Id.splitbutton_card).Click += (s,e)=> Clicked?.Invoke(s,e);
				_left = v.FindViewById<TextView>(Resource.Id.splitbutton_text);
				_right = v.FindViewById<TextView>(Resource.Id.splitbutton_text_right);
			}

            public string RightText { get => _right.Text; set => _right.Text = value; }
            public string Text { get => _left.Text; set => _left.Text = value; }
			public bool Visible { get => Visibility == ViewStates.Visible; set => Visibility = value?ViewStates.Visible : ViewStates.Gone; }
        }
    }
}
