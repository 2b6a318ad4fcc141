/*
 * An image button that turns Android clicks into Clicked and ClickFunc, skipping them while
 * disabled or during double-click prevention. It can mirror its state onto two other views.
 * BindVisibilityTo copies visibility to a partner view right away and on each Visible set.
 * BindTextTo shows Text in a TextView, because the image button itself never displays it.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Google.Android.Material.Card;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.UI
{
	[Register("zenbenia.controls.ImageButton")]
	public class ExtendedImageButton : AndroidX.AppCompat.Widget.AppCompatImageButton, IButton
	{
		/// <summary>
		/// Each binding holds one view. Binding again replaces the earlier view, which keeps its
		/// last state.
		/// </summary>
		View _visibilityBind;
		TextView _textBind;

		string _text;

        public bool PreventDoubleClick { get; set; } = true;
        public ViewStates InvisibleViewState { get; } = ViewStates.Gone;

        protected ExtendedImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Setup(); }
		public ExtendedImageButton(Context context) : base(context) { Setup(); }
		public ExtendedImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }
		public ExtendedImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Setup(); }

		bool _hasSetup;

		private void Setup()
		{
			if (_hasSetup) return;
			Click += (s, e) => RaiseClicked();
			_hasSetup = true;
		}

        /// <summary>
        /// RaiseClicked is public and virtual, so code can trigger the same checks and events as a
        /// tap.
        /// </summary>
        public virtual void RaiseClicked()
        {
            if (!Enabled)
                return;
            if (PreventDoubleClick)
            {
                if (DoubleClickPrevention.Prevent(false))
                    return;
            }
            Clicked?.Invoke(this, EventArgs.Empty);
            ClickFunc?.Invoke();
        }

        public bool Visible
		{
			get => Visibility == ViewStates.Visible;
			set
			{
				Visibility = value ? ViewStates.Visible : InvisibleViewState;
				VisibleChanged?.Invoke(this, EventArgs.Empty);
				if (_visibilityBind != null)
				{
					// Only the Visible setter syncs the partner; assigning Visibility directly
					// leaves the partner unchanged.
					_visibilityBind.Visibility = Visibility;
				}
			}
		}

		public event EventHandler EnabledChanged;
		public event EventHandler VisibleChanged;
		public event EventHandler TextChanged;
		public event EventHandler Clicked;

		public Action ClickFunc { get; set; }

		public override bool Enabled
		{
			get => base.Enabled;
			set
			{
				base.Enabled = value;
				EnabledChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public string Text
		{
			get => _text;
			set
			{
				_text = value;
				if (_textBind != null)
				{
					_textBind.Text = value;
				}
			}
		}

		/// <summary>
		/// view must not be null, because its visibility is copied immediately.
		/// </summary>
		public ExtendedImageButton BindVisibilityTo(View view)
		{
			_visibilityBind = view;
			_visibilityBind.Visibility = Visibility;
			return this;
		}

		/// <summary>
		/// The current Text is copied at once, so binding after Text was set still shows it.
		/// </summary>
		public ExtendedImageButton BindTextTo(TextView view)
		{
			_textBind = view;
			_textBind.Text = Text;
			return this;
		}
	}
}
