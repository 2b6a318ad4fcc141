/*
 * A check box control whose state can be set before its view exists. While the check box is
 * missing, Text, Checked and Enabled are kept in fields. OnCreate finds the check box, applies the
 * stored values, then forwards its CheckedChange as CheckedChanged. Once the check box exists,
 * setters write through to it and getters read it live.
 */
using System;
using Android.Content;
using Android.Widget;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI.Crud.Deferred
{
	public class DeferredCheckBoxControl : DeferredCrudControl, ICheckBox
    {
        private string _text = string.Empty;
        private ExtendedCheckBox _checkBox;
        /// <summary>
        /// Null means the value was never set, so OnCreate leaves the layout's default in place for
        /// that property.
        /// </summary>
        private bool? _pendingChecked;
        private bool? _pendingEnabled;
        
        public DeferredCheckBoxControl(Context context) : base(context)
        {
        }

        protected override int LayoutId => Resource.Layout.deferred_checkbox_control_merged;

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? string.Empty;
                if (_checkBox is not null)
                {
                    _checkBox.Text = _text;
                }
            }
        }

        public bool Checked
        {
            // Before OnCreate, an unset value reads as false.
            get => _checkBox?.Checked ?? _pendingChecked.GetValueOrDefault();
            set
            {
                _pendingChecked = value;
                if (_checkBox is not null)
                {
                    _checkBox.Checked = value;
                }
            }
        }

        public bool Visible
        {
            get => this.Visibility == Android.Views.ViewStates.Visible;
            set => this.Visibility = value ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        bool IViewControl.Enabled
        {
            // Before OnCreate, an unset value reads as true, so a new control counts as enabled.
            // Because this is an explicit implementation, the property is reachable only through
            // IViewControl.
            get => _checkBox?.Enabled ?? _pendingEnabled.GetValueOrDefault(true);
            set
            {
                _pendingEnabled = value;
                if (_checkBox is not null)
                {
                    _checkBox.Enabled = value;
                }
            }
        }

        protected override void OnCreate(Android.Views.View view)
        {
            _checkBox = view.FindViewById<ExtendedCheckBox>(Resource.Id.deferred_crud_checkbox);
            _checkBox.Text = _text;
            if (_pendingEnabled is not null)
            {
                _checkBox.Enabled = _pendingEnabled.Value;
            }

            if (_pendingChecked is not null)
            {
                _checkBox.Checked = _pendingChecked.Value;
            }

            // The handler is subscribed after the stored Checked value is applied, so restoring
            // that value does not raise CheckedChanged.
            _checkBox.CheckedChange += (s, e) => CheckedChanged?.Invoke(s, e);
            
            CardView.Clickable = false;
        }

        public event EventHandler CheckedChanged;
    }
}
