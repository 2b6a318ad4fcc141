/*
 * Binds a labelled Spinner to IComboBox. ItemFormat turns Items into display strings, which are
 * loaded into an ArrayAdapter. Selection is read and set by position in Items, and the spinner's
 * ItemSelected is forwarded as SelectedItemChanged. Tapping the card opens the dropdown unless the
 * spinner is disabled.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Linq;
using Android.OS;
using Android.Text;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudComboBox : CrudControl, IComboBox
    {
        TextView _label;
        Spinner _spinner;
        object[] _items;

        public object[] Items { get => _items;
            set
            {
                _items = value;
                // The strings are computed once, here, so ItemFormat must be set before Items;
                // changing it later does not reformat the current list.
                var adapter = new ArrayAdapter<string>(Context, Resource.Layout.dropdown_spinner_item, Resource.Id.dropdown_spinner_textview, _items.Select(o => ItemFormat(o)).ToArray());
                _spinner.Adapter = adapter;
            }
        }
        public object SelectedItem { 
            // Position -1 means nothing is selected and maps to null.
            get => _spinner.SelectedItemPosition == -1 ? null : Items[_spinner.SelectedItemPosition];
            set
            {
                // Array.IndexOf matches with Equals. With Items [a, b, c], assigning b selects
                // position 1; a value not in Items leaves the selection unchanged.
                var idx = Array.IndexOf(Items, value);

                if(idx != -1)
                {
                    _spinner.SetSelection(idx);
                }
            }
        }
        public int SelectedItemIndex { get => _spinner.SelectedItemPosition; set => _spinner.SetSelection(value); }

        public string Text { get => _label.Text; set => _label.Text = value; }
        public bool Visible { get => Visibility == ViewStates.Visible; set => Visibility = value ? ViewStates.Visible : ViewStates.Gone; }

        protected override int LayoutId => Resource.Layout.crud_combobox_layout;

        public Func<object, string> ItemFormat { get; set; } = (o) =>
        {
            return o.ToString();
        };

        public event EventHandler SelectedItemChanged;

        public CrudComboBox(Context context) : base(context)
        {
        }

        /// <summary>
        /// This explicit implementation maps IViewControl.Enabled onto the spinner rather than the
        /// layout, and CrudComboBox_Click checks that same flag.
        /// </summary>
        bool IViewControl.Enabled { get => _spinner.Enabled; set => _spinner.Enabled = value; }

        protected override void OnCreate(View view)
        {
            CardView.Click += CrudComboBox_Click;
            _label = view.FindViewById<TextView>(Resource.Id.comboboxTitle);
            _spinner = view.FindViewById<Spinner>(Resource.Id.comboboxItems);

            _spinner.ItemSelected += (s, e) =>
            {
                SelectedItemChanged?.Invoke(s, e);
            };
        }

        void CrudComboBox_Click(object sender, EventArgs e)
        {
            if (!_spinner.Enabled) return;
            _spinner.PerformClick();
        }
    }
}
