/*
 * A floating action button that turns Android clicks into a Clicked event and a ClickFunc call. It
 * skips the click while disabled or when double-click prevention reports a repeat. Setup hooks the
 * click and tints the background with the theme color. Enabled raises EnabledChanged and applies
 * DisabledAlpha, and Visible maps false to Gone.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Google.Android.Material.FloatingActionButton;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.FloatingActionButton")]
	public class ExtendedFloatingActionButton : FloatingActionButton, IButton
	{
		bool _hasSetup;

        public bool PreventDoubleClick { get; set; } = true;
        public ViewStates InvisibleViewState { get; } = ViewStates.Gone;

        protected ExtendedFloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Setup(); }

        public ExtendedFloatingActionButton(Context context) : base(context) { Setup(); }
        public ExtendedFloatingActionButton(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { Setup(); }
        public ExtendedFloatingActionButton(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Setup(); }

		void Setup()
		{
			if (_hasSetup) return;
			this.Click += (s, e) => this.RaiseClicked();
			_hasSetup = true;
			BackgroundTintList = UiExtensions.GetThemeColor().ToColorStateList();
		}

		public float? DisabledAlpha { get; set; }

		public bool Visible 
		{
			get => Visibility == ViewStates.Visible;
			set 
			{
				Visibility = value ? ViewStates.Visible : InvisibleViewState;
				VisibleChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		
		public event EventHandler EnabledChanged;
		public event EventHandler VisibleChanged;
		public event EventHandler TextChanged;
		public event EventHandler Clicked;

		public Action ClickFunc { get; set; }

		/// <summary>
		/// Text is only stored and announced through TextChanged; the button does not display it.
		/// </summary>
		private string _text;
		public string Text
		{
			get => _text;
			set
			{
				_text = value;
				TextChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public override bool Enabled
		{
			get => base.Enabled;
			set
			{
				base.Enabled = value;
				EnabledChanged?.Invoke(this, EventArgs.Empty);
				if (DisabledAlpha.HasValue)
				{
					// Alpha follows the assigned value. With DisabledAlpha 0.3, setting false
					// gives 0.3 and setting true gives 1. A null DisabledAlpha leaves Alpha alone.
					Alpha = value ? 1f : DisabledAlpha.Value;
				}
			}
		}

        internal virtual void RaiseClicked()
        {
            if (!Enabled)
                return;
            if (PreventDoubleClick)
            {
                // A true result drops the click. This class passes false where ExtendedButton
                // passes true, and unlike ExtendedButton it logs nothing.
                if (DoubleClickPrevention.Prevent(false))
                    return;
            }

            // Clicked subscribers run before ClickFunc.
            this.Clicked?.Invoke(this, EventArgs.Empty);
            ClickFunc?.Invoke();
        }
	}
}
