/*
 * Provides a combo box whose views may not exist yet when its properties are set. Each setter
 * records its value in a field and touches the spinner only once OnCreate has found it. OnCreate
 * then replays the label, items, enabled and visible state, and the selection, in that order. The
 * selection is held as either an item or an index, whichever was set last. TryApplySelection
 * resolves it against the current items and runs again whenever a new adapter is built, so the
 * choice survives a later change of Items.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using TextView = Android.Widget.TextView;

namespace ZenbeNia.Droid.Views.Crud.Deferred
{
    public class DeferredComboBox : DeferredCrudControl, IComboBox
    {
        TextView _label;
        Spinner _spinner;
        object[] _items;
        /// <summary>
        /// The pending item and the pending index exclude each other, because each setter clears
        /// the other. Neither is cleared after being applied, so they are reapplied whenever Items
        /// changes.
        /// </summary>
        object _pendingSelectedItem;
        int? _pendingSelectedIndex;
        string _labelText;
        bool? _pendingEnabled;
        bool? _pendingVisible;

        public event EventHandler SelectedItemChanged;

        protected override int LayoutId => Resource.Layout.dcr_combobox;

        public object[] Items
        {
            get => _items;
            set
            {
                _items = value;
                if (_spinner != null)
                {
                    ApplyItemsToSpinner();
                }
            }
        }

        public object SelectedItem
        {
            get
            {
                // Before OnCreate the result comes from the pending values: the pending item if
                // there is one, else the pending index when it lies inside Items, else null. With
                // Items {a, b}, index 1 gives b and index 5 gives null.
                if (_spinner == null)
                {
                    if (_pendingSelectedItem != null)
                        return _pendingSelectedItem;

                    if (_pendingSelectedIndex != null &&
                        _items != null &&
                        _pendingSelectedIndex.Value >= 0 &&
                        _pendingSelectedIndex.Value < _items.Length)
                        return _items[_pendingSelectedIndex.Value];

                    return null;
                }
                // A missing or empty item list returns null, whatever position the spinner
                // reports.
                if (_spinner.SelectedItemPosition == -1 || _items == null || _items.Length == 0)
                    return null;

                return _items[_spinner.SelectedItemPosition];
            }
            set
            {
                _pendingSelectedItem = value;
                _pendingSelectedIndex = null;

                if (_spinner != null)
                {
                    TryApplySelection();
                }
            }
        }

        public int SelectedItemIndex
        {
            get
            {
                // Before the spinner exists, -1 stands for no selection, matching the spinner's
                // own empty value.
                if (_spinner == null)
                    return _pendingSelectedIndex ?? -1;

                return _spinner.SelectedItemPosition;
            }
            set
            {
                _pendingSelectedIndex = value;
                _pendingSelectedItem = null;

                if (_spinner != null)
                {
                    _spinner.SetSelection(value);
                }
            }
        }

        public string Text
        {
            get => _labelText;
            set
            {
                _labelText = value;
                if (_label != null)
                {
                    _label.Text = value;
                }
            }
        }

        public bool Visible
        {
            get
            {
                // Once Visible has been set, the recorded value is returned instead of the view's
                // current Visibility.
                if (_pendingVisible != null)
                    return _pendingVisible.Value;

                return Visibility == ViewStates.Visible;
            }
            set
            {
                _pendingVisible = value;
                if (_spinner != null)
                {
                    Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        bool IViewControl.Enabled
        {
            get
            {
                // Reports enabled until a value is recorded or the spinner exists.
                if (_spinner == null)
                    return _pendingEnabled ?? true;

                return _spinner.Enabled;
            }
            set
            {
                _pendingEnabled = value;
                if (_spinner != null)
                {
                    _spinner.Enabled = value;
                }
            }
        }

        /// <summary>
        /// The null-conditional lets null entries in Items pass through ItemFormat without
        /// throwing.
        /// </summary>
        public System.Func<object, string> ItemFormat { get; set; } = o => o?.ToString();

        public DeferredComboBox(Context context) : base(context)
        {
        }

        protected override void OnCreate(View view)
        {
            CardView.Click += CrudComboBox_Click;
            _label = view.FindViewById<TextView>(Resource.Id.Title);
            _spinner = view.FindViewById<Spinner>(Resource.Id.Crud_Spinner);
            _spinner.ItemSelected += (s, e) => SelectedItemChanged?.Invoke(s, e);

            // The label is written even when no text was set, so it shows whatever _labelText
            // holds, null included.
            _label.Text = _labelText;

            if (_items != null)
            {
                ApplyItemsToSpinner();
            }

            if (_pendingEnabled != null)
            {
                _spinner.Enabled = _pendingEnabled.Value;
            }

            if (_pendingVisible != null)
            {
                Visibility = _pendingVisible.Value ? ViewStates.Visible : ViewStates.Gone;
            }

            // Selection goes last so it resolves against the items applied above; when no items
            // were set, it returns without effect.
            TryApplySelection();
        }

        void CrudComboBox_Click(object sender, EventArgs e)
        {
            // A missing or disabled spinner makes a card tap do nothing, since a null Enabled
            // value also fails the comparison with true.
            if (_spinner?.Enabled != true)
                return;

            _spinner.PerformClick();
        }

        /// <summary>
        /// Null items produce an empty adapter. The recorded selection is applied to the new
        /// adapter right after it is installed.
        /// </summary>
        void ApplyItemsToSpinner()
        {
            var items = _items ?? Array.Empty<object>();
            var adapter = new ArrayAdapter<string>(
                Context,
                Resource.Layout.SpinnerItem,
                Resource.Id.SpinnerItem,
                items.Select(ItemFormat).ToArray());

            _spinner.Adapter = adapter;
            TryApplySelection();
        }

        void TryApplySelection()
        {
            if (_spinner == null || _items == null || _items.Length == 0)
                return;

            // An in-range pending index wins over a pending item. An out-of-range index falls
            // through, and because setting it cleared the item, nothing changes: with three items,
            // index 5 leaves the spinner as it is.
            if (_pendingSelectedIndex != null &&
                _pendingSelectedIndex.Value >= 0 &&
                _pendingSelectedIndex.Value < _items.Length)
            {
                _spinner.SetSelection(_pendingSelectedIndex.Value);
                return;
            }

            if (_pendingSelectedItem != null)
            {
                // The item is matched with Equals through Array.IndexOf. An item missing from the
                // new list leaves the spinner at its current position.
                int index = Array.IndexOf(_items, _pendingSelectedItem);
                if (index >= 0)
                {
                    _spinner.SetSelection(index);
                }
            }
        }
    }
}
