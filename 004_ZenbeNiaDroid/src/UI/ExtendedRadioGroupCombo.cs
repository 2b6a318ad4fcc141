/*
 * A radio group used as a combo box. SetItems builds one themed radio button per item, labelled
 * with the item's ToString, and pairs each button with its item in _buttons. SelectedItem reads
 * and writes through those pairs. Every button's CheckedChange is forwarded as
 * SelectedItemChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
	[Register("zenbenia.controls.RadioGroupCombo")]
	[DesignTimeVisible(true)]
	public class ExtendedRadioGroupCombo : RadioGroup, IComboBox
	{
		object[] _items;
		List<RadioItem> _buttons = new List<RadioItem>();
		class RadioItem
		{
			public readonly Google.Android.Material.RadioButton.MaterialRadioButton Btn;
			public readonly object Item;

            public RadioItem(Google.Android.Material.RadioButton.MaterialRadioButton btn, object item)
            {
				Btn = btn;
				Item = item;
            }
        }

		public ExtendedRadioGroupCombo(Context context) : base(context) { }
		public ExtendedRadioGroupCombo(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected ExtendedRadioGroupCombo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public object SelectedItem
		{
			// Null when no button is checked.
			get => _buttons.FirstOrDefault(btn => btn.Btn.Checked)?.Item;
			set
			{
				// == on object operands is reference equality, so only the same instance matches.
				// When nothing matches, the selection is left unchanged.
				var button = _buttons.FirstOrDefault(btn => btn.Item == value);
				if (button != null)
					button.Btn.Checked = true;
			}
		}

		public string Text { get; set; }
		public bool Visible
		{
			get => this.GetVisibility();
			set => this.SetVisibility(value);
		}

		public object[] Items
		{
			get => _items;
			set => SetItems(value);
		}

		public event EventHandler SelectedItemChanged;

		public void SetItems(object[] items)
		{
			_items = items;
			_buttons.Clear();
			this.RemoveAllViews();
			foreach (var item in items)
			{
				// Without a Context, the item gets no button but is still kept in Items.
				if (Context == null)
					continue;
				var b = new Google.Android.Material.RadioButton.MaterialRadioButton(Context);
				// Raised on unchecking as well as checking, with the radio button as sender.
				b.CheckedChange += (s, e) => SelectedItemChanged?.Invoke(s, e);
				b.Text = item.ToString();
				b.ButtonTintList = UiExtensions.GetThemeColor().ToColorStateList();
				_buttons.Add(new RadioItem(b, item));
				this.AddView(b);
			}
		}
	}
}
