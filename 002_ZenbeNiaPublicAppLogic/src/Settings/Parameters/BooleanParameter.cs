/*
 * Settings parameter that edits a boolean through a check box. It reads the initial state from a
 * getter and writes the checked state back through a setter, and any state is valid.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Public.AppLogic.Settings.Parameters
{
    public class BooleanParameter : Parameter
    {
        private readonly string _label;
        private readonly Func<bool> _getValue;
        private readonly Action<bool> _saveValue;
        private ICheckBox _control;

        public BooleanParameter(string label, Func<bool> getValue, Action<bool> saveValue)
        {
            _label = label;
            _getValue = getValue;
            _saveValue = saveValue;
        }

        public override IViewControl AddControl(IDynamicView view)
        {
            _control = view.AddCheckBox();
            _control.Text = _label;
            _control.Checked = _getValue();
            return _control;
        }

        public override string Label => _label;

        public override bool IsValid()
        {
            return true;
        }

        public override void Save()
        {
            // Needs AddControl to have run first, since _control is only assigned there.
            _saveValue(_control.Checked);
        }
    }
}
