/*
 * Android radio group that implements the shared IRadioGroup contract by creating one Material
 * radio button per supplied item and remembering which item each button stands for. SetItems
 * builds the buttons, labels each with its item's ToString and tints it with the theme colour.
 * SelectedItem then maps between the checked button and its item, and every button's check change
 * is re-raised as SelectedItemChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Google.Android.Material.RadioButton;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.RadioGroup")]
    [DesignTimeVisible(true)]
    public class ExtendedRadioGroup : RadioGroup, IRadioGroup
    {
        /// <summary>
        /// Pairs each created button with its source item, in the order SetItems added them.
        /// </summary>
        private readonly List<RadioItem> _buttons = new List<RadioItem>();

        public ExtendedRadioGroup(Context context)
            : base(context)
        {
        }

        public ExtendedRadioGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected ExtendedRadioGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private class RadioItem
        {
            public MaterialRadioButton btn;
            public object item;

            public RadioItem(MaterialRadioButton btn, object item)
            {
                this.btn = btn;
                this.item = item;
            }
        }

        public object SelectedItem
        {
            // Returns the item of the first checked button, or null when no button is checked or
            // no items were set.
            get => _buttons.FirstOrDefault(btn => btn.btn.Checked)?.item;
            // Items are compared with ==, so ordinary objects match by reference; checking the
            // button lets the RadioGroup uncheck the others.
            set => _buttons.FirstOrDefault(btn => btn.item == value).btn.Checked = true;
        }

        public string Text { get; set; }

        public bool Visible
        {
            get => this.GetVisibility();
            set => this.SetVisibility(value);
        }

        /// <summary>
        /// Appends rather than replaces: a second call adds more buttons after the existing ones.
        /// </summary>
        public void SetItems(object[] items)
        {
            foreach (var item in items)
            {
                var btn = new MaterialRadioButton(Context);
                // Fires for the button being checked and for the one being unchecked, so one
                // selection can raise the event twice, with the button as sender.
                btn.CheckedChange += (s, e) => SelectedItemChanged?.Invoke(s, e);
                btn.Text = item.ToString();
                btn.ButtonTintList = UiExtensions.GetThemeColor().ToColorStateList();
                _buttons.Add(new RadioItem(btn, item));
                AddView(btn);
            }
        }

        public event EventHandler SelectedItemChanged;
    }
}
