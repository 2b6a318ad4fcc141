/*
 * Combo box setting control whose layout is inflated only when EnsureInflated is called on the
 * DeferredCrudControl base. Until then each property writes to a backing field, and OnCreate
 * replays those fields onto the label, spinner, warning icon and button once the views exist. The
 * Button property hands out a ButtonPlaceholder at once. The constructor relays the placeholder's
 * Enabled, Text and Visible changes to the real ExtendedButton, and the real button's clicks are
 * passed back through the placeholder.
 */
using Android.Content;
using Android.Views;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using System;
using System.Linq;
using Android.OS;
using Android.Widget;

namespace ZenbeNia.Droid.Views.Crud
{
    internal class DeferredComboBoxSettingControl:DeferredCrudControl,IComboBoxSetting
    {
        TextView _label;
        Spinner _spinner;
        ImageView _icon;

        readonly ButtonPlaceholder _buttonProxy = new ButtonPlaceholder();
        object[] _items;
        /// <summary>
        /// Holds the last value assigned through SelectedItem and keeps it after it is applied, so
        /// every rebuilt adapter reselects it. A choice the user makes in the spinner does not
        /// update it.
        /// </summary>
        object _pendingSelectedItem;
        private ExtendedButton _realButton;
        private string _labelText;
        private bool _warningVisible;

        public Func<object, string> ItemFormat
        {
            get => _itemFormat;
            set
            {
                // Null falls back to a ToString that tolerates null, and a spinner that already
                // has items is rebuilt so the new format shows.
                _itemFormat = value ?? (o => o?.ToString());
                if (_spinner != null && _items != null) ApplyItemsToSpinner();
            }
        }
        public event EventHandler SelectedItemChanged;

        public object[] Items
        {
            get => _items;
            set
            {
                _items = value;
                if (_spinner != null) ApplyItemsToSpinner();
            }
        }

        public object SelectedItem
        {
            get
            {
                // Before inflation the pending value is returned as is, even when it is not in
                // Items.
                if (_spinner == null) return _pendingSelectedItem;
                if (_spinner.SelectedItemPosition == -1 || _items == null || _items.Length == 0) return null;
                return _items[_spinner.SelectedItemPosition];
            }
            set
            {
                _pendingSelectedItem = value;
                if (_spinner != null) TryApplySelectedItem();
            }
        }

        public string Text
        {
            get => _labelText;
            set
            {
                _labelText = value;
                if (_label != null) _label.Text = value;
            }
        }

        public bool Visible { get => this.GetVisibility(); set => this.SetVisibility(value); }

        public bool SettingsWarningVisible
        {
            get => _warningVisible;
            set
            {
                _warningVisible = value;
                if (_icon != null) _icon.SetVisibility(value);
            }
        }

        public IButton Button => _buttonProxy;

        protected override int LayoutId => Resource.Layout.crud_combobox_setting_layout;

        private Func<object, string> _itemFormat = (o) =>
        {
            return o?.ToString();
        };

        public DeferredComboBoxSettingControl(Context context) : base(context)
        {
            _buttonProxy.EnabledChanged += (s, e) =>
            {
                // The comparisons skip writes that would not change the real button. Before
                // inflation _realButton is null, and OnCreate copies the placeholder's state
                // instead.
                if (_realButton != null && _realButton.Enabled != _buttonProxy.Enabled)
                {
                    _realButton.Enabled = _buttonProxy.Enabled;
                }
            };

            _buttonProxy.TextChanged += (s, e) =>
            {
                if (_realButton != null && _realButton.Text != _buttonProxy.Text)
                {
                    _realButton.Text = _buttonProxy.Text;
                }
            };

            _buttonProxy.VisibleChanged += (s, e) =>
            {
                if (_realButton != null && _realButton.Visible != _buttonProxy.Visible)
                {
                    _realButton.Visible = _buttonProxy.Visible;
                }
            };
        }

        protected override void OnCreate(View view)
        {
            CardView.Click += CrudComboBox_Click;
            _label = view.FindViewById<TextView>(Resource.Id.text_name);
            _spinner = view.FindViewById<Spinner>(Resource.Id.combobox_items);
            _icon = view.FindViewById<ImageView>(Resource.Id.icon);

            _spinner.ItemSelected += (s, e) =>
            {
                SelectedItemChanged?.Invoke(s, e);
            };

            _realButton = view.FindViewById<ExtendedButton>(Resource.Id.crudButton).SetBackgroundTintToProfile();

            // Copies the state that was set on the placeholder before inflation.
            _realButton.Visible = _buttonProxy.Visible;
            _realButton.Enabled = _buttonProxy.Enabled;
            _realButton.Text = _buttonProxy.Text;

            // This applies only when the placeholder also implements IButtonContextMenu; its menu
            // and AllowClicked are then carried over to the real button.
            if (_buttonProxy is IButtonContextMenu picker)
            {
                _realButton.ContextMenu = picker.ContextMenu;
                _realButton.AllowClicked = picker.AllowClicked;
            }

            _realButton.Clicked += (s, e) => _buttonProxy.OnClicked();

            // Items are replayed first, because TryApplySelectedItem needs them to find the
            // pending item's position.
            if (_items != null) ApplyItemsToSpinner();
            if (_pendingSelectedItem != null) TryApplySelectedItem();

            _label.Text = _labelText;
            _icon.SetVisibility(_warningVisible);
        }

        void CrudComboBox_Click(object sender, EventArgs e)
        {
            _spinner?.PerformClick();
        }

        void ApplyItemsToSpinner()
        {
            var items = _items ?? Array.Empty<object>();
            // Each call makes a new adapter with the current ItemFormat; a null _items becomes an
            // empty list.
            var adapter = new ArrayAdapter<string>(Context, Resource.Layout.dropdown_spinner_item, Resource.Id.dropdown_spinner_textview, items.Select(ItemFormat).ToArray());
            _spinner.Adapter = adapter;

            TryApplySelectedItem();
        }

        void TryApplySelectedItem()
        {
            // Does nothing without items or a pending value. With Items [x, y] and pending y, it
            // selects position 1; a pending value not in Items leaves the selection as the new
            // adapter set it.
            if (_items == null || _pendingSelectedItem == null) return;
            var idx = Array.IndexOf(_items, _pendingSelectedItem);

            if (idx >= 0)
            {
                _spinner.SetSelection(idx);
            }
        }
    }
}
