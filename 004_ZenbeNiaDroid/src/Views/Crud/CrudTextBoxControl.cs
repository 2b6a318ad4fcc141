/*
 * Provides a labelled text field in a card. OnCreate binds the label and the EditText and applies
 * the input type. Every text change is reported first to ViewService as an interface interaction
 * and then to Changed. Tapping anywhere on the card focuses the field. InputType is kept in a
 * field, so it can be assigned before the EditText exists and is applied in OnCreate; MultiLine is
 * read only when the type is applied, so it must be set before InputType or OnCreate.
 */
using System;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using Android.Text;
using Android.Content;
using ZenbeNia.Droid.Platform;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudTextBoxControl : CrudControl, ITextBox
    {
        # region INTERFACE

        private TextView _crudLabel;
        private EditText _crudText;
        public event EventHandler Changed;
        public string Hint
        {
            get { return _crudText.Hint; }
            set { _crudText.Hint = value; }
        }
        public string Label
        {
            get { return _crudLabel.Text; }
            // The label is hidden whenever it is null or empty, so an unlabelled box reserves no
            // space for it.
            set { _crudLabel.Text = value; _crudLabel.SetVisibility(! string.IsNullOrEmpty(value)); }
        }
        public string Text
        {
            get { return _crudText.Text; }
            set
            {
                _crudText.Text = value;
                if (! string.IsNullOrEmpty(value))
                {
                    // The cursor is moved to the end so typing continues after the assigned text;
                    // null or empty text skips this step.
                    _crudText.SetSelection(value.Length);
                }
            }
        }
        public bool MultiLine { get; set; } = false;
        public bool Enabled
        {
            // Enabling works through focusability rather than the view's Enabled flag: a disabled
            // field cannot take focus by touch or otherwise.
            get { return _crudText.Focusable; }
            set { _crudText.Focusable = value; _crudText.FocusableInTouchMode = value; }
        }
        public bool Visible
        {
            get { return Visibility == ViewStates.Visible; }
            set { Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }

        public TextBoxKeyboard? KeyboardType
        {
            // KeyboardType is a view over InputType, mapped both ways by
            // UiExtensions.MapKeyboardType, so setting it goes through the InputType setter.
            get { return UiExtensions.MapKeyboardType(InputType); }
            set { InputType = UiExtensions.MapKeyboardType(value); }
        }

        public string[] Autocomplete { get; set; } = null;
        
        private InputTypes _inputType = InputTypes.ClassText;
        public InputTypes InputType
        {
            get { return _inputType; }
            set
            {
                _inputType = value;
                if (_crudText != null)
                {
                    if (MultiLine)
                    {
                        // Multi-line adds TextFlagMultiLine on top of the stored class, and the
                        // stored _inputType itself never carries the flag.
                        _crudText.InputType = _inputType | InputTypes.TextFlagMultiLine;
                    }
                    else
                    {
                        _crudText.InputType = _inputType;
                    }
                }
            }
        }
        #endregion

        protected override int LayoutId => Resource.Layout.cr_textbox;

        public int? IntValue
        {
            get
            {
                // Parses the current text: "42" gives 42, while empty, non-numeric or out-of-range
                // text gives null.
                if (int.TryParse(Text, out var value))
                    return value;

                return null;
            }
        }

        int ITextBox.SelectionStart
        {
            get
            {
                return _crudText.SelectionStart;
            }
            set
            {
                _crudText.SetSelection(value);
            }
        }
        
        public CrudTextBoxControl(Context context) : base(context) { }

        protected override void  OnCreate(View view)
        {
            CardView.Click += CrudTextControl_Click;
            _crudLabel =  view.FindViewById<TextView>(Resource.Id.Title);
            _crudText =  view.FindViewById<EditText>(Resource.Id.Crud_TextBox);
            if (MultiLine)
            {
                _crudText.InputType = _inputType | InputTypes.TextFlagMultiLine;
            }else
            {
                _crudText.InputType = InputType;
            }
            _crudText.TextChanged += (s, e) =>
            {
                // ViewService is notified before any Changed subscriber runs.
                ViewService.Instance.Value.RaiseInterfaceInteraction();
                Changed?.Invoke(s,e);
            };
        }

        void CrudTextControl_Click(object sender, EventArgs e)
        {
            _crudText.RequestFocus();
        }
    }

}
