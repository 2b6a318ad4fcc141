/*
 * Settings parameter that edits an integer in a text box with an integer keyboard. It validates
 * the text by parsing it and passes the parsed value to a setter on save.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Public.AppLogic.Settings.Parameters
{
    public class IntParameter : Parameter
    {
        private readonly Func<int> _getValue;
        private readonly Action<int> _saveValue;
        private ITextBox _control;

        public IntParameter(string label, Func<int> getValue, Action<int> saveValue)
        {
            Label = label;
            _getValue = getValue;
            _saveValue = saveValue;
        }

        public override string Label { get; }

        public override IViewControl AddControl(IDynamicView view)
        {
            _control = view.AddTextBox();
            _control.Label = Label;
            _control.Text = _getValue().ToString();
            _control.KeyboardType = TextBoxKeyboard.Integer;
            return _control;
        }

        public override bool IsValid()
        {
            int x;
            // Text such as "12a", or a number beyond the int range, fails here.
            return int.TryParse(_control.Text, out x);
        }

        public override void Save()
        {
            // int.Parse throws on any text that IsValid would reject, so IsValid should pass
            // before Save is called.
            _saveValue(int.Parse(_control.Text));
        }
    }
}
