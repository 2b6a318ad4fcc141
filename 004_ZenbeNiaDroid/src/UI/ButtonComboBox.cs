/*
 * Makes a button act as a combo box. Tapping it opens a bottom sheet with one entry per object in
 * Items, each labelled by its ToString. Picking an entry assigns SelectedItem, which relabels the
 * button and raises SelectedItemChanged.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
	/// <summary>
	/// Registered under a fixed Java name so layout XML can reference it as
	/// zenbenia.controls.ButtonComboBox; renaming the attribute breaks inflation.
	/// </summary>
	[Register("zenbenia.controls.ButtonComboBox")]
	public class ButtonComboBox : ExtendedButton, IComboBox
	{
		private object _selectedItem;

        public ButtonComboBox(Context context) : base(context) { Setup(); }

        public ButtonComboBox(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }

        public ButtonComboBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Setup(); }

        protected ButtonComboBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Setup(); }


        public object[] Items { get; set; }

        public object SelectedItem
		{
			get => _selectedItem;
			set
			{
				// Assigning null returns the button to the same "Select" label that Setup shows at
				// first. The event fires on every assignment, even when the same item is picked
				// again.
				_selectedItem = value;
				Text = _selectedItem != null ? _selectedItem.ToString() : "Select";
				SelectedItemChanged?.Invoke(this, EventArgs.Empty);
			}
		}


		public event EventHandler SelectedItemChanged;

        private void Setup()
        {
            ClickFunc = ShowDialog;

            Text = "Select";
        }


		private void ShowDialog()
		{
			// Items is enumerated here, so it must be non-null by the time the button is tapped.
			// Each entry's closure captures its own item.
			BottomSheetDialogHelper.Show(string.Empty, Items.Select(i => new ContextMenuItem(i.ToString(), () => SelectedItem = i)), true, () => { }, null);
		}
	}
}
