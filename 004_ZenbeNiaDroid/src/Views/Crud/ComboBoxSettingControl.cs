/*
 * Provides a settings-row combo box that wraps an Android Spinner inside the card supplied by
 * CrudControl. OnCreate looks up the label, spinner, warning icon and button, and the properties
 * then read and write those views directly. Items are displayed through ItemFormat. Tapping
 * anywhere on the card opens the dropdown, and spinner selections are forwarded as
 * SelectedItemChanged.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using TextView = Android.Widget.TextView;

namespace ZenbeNia.Droid.Views.Crud
{
    class ComboBoxSettingControl : CrudControl, IComboBoxSetting
    {
        TextView _label;
        Spinner _spinner;
        object[] _items;
        ImageView _icon;

        public object[] Items
        {
            get { return _items; }
            set
            {
                _items = value;
                // The adapter is rebuilt on each assignment with the current ItemFormat, so
                // ItemFormat must be set before Items; changing it later does not re-render the
                // list.
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Context, Resource.Layout.SpinnerItem, Resource.Id.SpinnerItem, _items.Select(ItemFormat).ToArray());
                _spinner.Adapter = adapter;
            }
        }

        public object SelectedItem
        {
            // Position -1 means nothing is selected and maps to null. Any other position indexes
            // straight into Items, which matches the adapter built from it.
            get { return _spinner.SelectedItemPosition == -1 ? null : Items[_spinner.SelectedItemPosition]; }
            set
            {
                // Array.IndexOf compares with Equals. A value not found in Items leaves the
                // current selection unchanged rather than clearing it.
                int index = Array.IndexOf(Items,value);
                if (index != -1)
                {
                    _spinner.SetSelection(index);
                }
            }
        }

        public string Text { get { return _label.Text; } set { _label.Text = value; } }

        public bool Visible
        {
            get { return this.GetVisibility(); }
            set { this.SetVisibility(value); }
        }

        protected override int LayoutId => Resource.Layout.cr_combobox;

        public event EventHandler SelectedItemChanged;

        public Func<object,string> ItemFormat { get; set; } = o => o.ToString();

        public IButton Button { get; private set; }

        public bool SettingsWarningVisible
        {
            get { return _icon.GetVisibility(); }
            set { _icon.SetVisibility(value); }
        }

        protected override void OnCreate(View view)
        {
            CardView.Click += CrudComboBox_Click;
            _label = view.FindViewById<TextView>(Resource.Id.Title);
            _spinner = view.FindViewById<Spinner>(Resource.Id.Crud_Spinner);
            _spinner.ItemSelected += (s, e) =>
            {
                SelectedItemChanged?.Invoke(s, e);
            };
            _icon = view.FindViewById<ImageView>(Resource.Id.Img_Settings_Warning);
            var button = view.FindViewById<ExtendedButton>(Resource.Id.Crud_Button);
            // Button holds the object returned by SetBackgroundTintToProfile, not the raw view
            // found in the layout.
            Button = button.SetBackgroundTintToProfile();
        }

        void CrudComboBox_Click(object sender, EventArgs e)
        {
            _spinner.PerformClick();
        }

        public ComboBoxSettingControl(Context context) : base(context)
        {
        }
    }
}
