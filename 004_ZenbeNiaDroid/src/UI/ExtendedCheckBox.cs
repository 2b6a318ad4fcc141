/*
 * A Material checkbox that forwards the Android CheckedChange to its own CheckedChanged event and
 * tints its box with the theme color at construction. Visible maps to Visible or Gone and raises
 * VisibleChanged on every set.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.CheckBox;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
	[Register("zenbenia.controls.CheckBox")]
	public class ExtendedCheckBox : MaterialCheckBox, ICheckBox
	{
		bool _hasSetup;

		public bool Visible
		{
			get => Visibility == ViewStates.Visible;
			set
			{
				Visibility = value ? ViewStates.Visible : InvisibleViewState;
				VisibleChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected ExtendedCheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Setup(); }

		public ExtendedCheckBox(Context context) : base(context) { Setup(); }
		public ExtendedCheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }
		public ExtendedCheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Setup(); }

		private void Setup()
		{
			// The guard keeps the forwarding handler from being attached twice, which would raise
			// CheckedChanged twice per change.
			if (_hasSetup) return;
			// The sender and args passed on are those of the Android event, not a plain EventArgs.
			this.CheckedChange += (s, e) => CheckedChanged?.Invoke(s, e);
			this.SetTintColor(UiExtensions.GetThemeColor());
            _hasSetup = true;
		}

		public ViewStates InvisibleViewState { get; } = ViewStates.Gone;
		public event EventHandler VisibleChanged;
		public event EventHandler CheckedChanged;

		public ExtendedCheckBox SetTintColor(Android.Graphics.Color color)
		{
            this.ButtonTintList = color.ToColorStateList();
			return this;
		}

		/// <summary>
		/// Explicit implementation: the interface's Text reads and writes the checkbox label
		/// directly.
		/// </summary>
		string IViewControl.Text { get => base.Text; set => base.Text = value; }
	}
}
