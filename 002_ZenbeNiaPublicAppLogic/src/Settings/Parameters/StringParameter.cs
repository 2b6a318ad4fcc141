/*
 * Settings parameter that edits text in a text box with a chosen keyboard. Validation is left to a
 * caller-supplied predicate, and the raw text is saved through a setter. The current value is read
 * as an object and shown through ToString, with null shown as empty text.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Public.AppLogic.Settings.Parameters
{
    public class StringParameter : Parameter
    {
        private readonly string _label;
        private readonly TextBoxKeyboard _keyboard;
        private readonly Func<object> _getValue;
        private readonly Func<string, bool> _valueValid;
        private readonly Action<string> _saveValue;
        private ITextBox _control;

        public StringParameter(string label, TextBoxKeyboard keyboard, Func<object> getValue, Func<string, bool> valueValid, Action<string> saveValue)
        {
            _label = label;
            _keyboard = keyboard;
            _getValue = getValue;
            _valueValid = valueValid;
            _saveValue = saveValue;
        }

        public override IViewControl AddControl(IDynamicView view)
        {
            _control = view.AddTextBox();
            _control.Label = _label;
            // A null value shows as an empty box, so saving it unchanged writes an empty string.
            _control.Text = _getValue()?.ToString() ?? string.Empty;
            _control.KeyboardType = _keyboard;
            return _control;
        }

        /// <summary>
        ///     Only valid if <see cref="AddControl"/> has been called.
        /// </summary>
        public ITextBox Control => _control;

        public override string Label => _label;

        public override bool IsValid()
        {
            // Like Save, this reads _control and needs AddControl to have run first.
            return _valueValid(_control.Text);
        }

        public override void Save()
        {
            _saveValue(_control.Text);
        }
    }
}
