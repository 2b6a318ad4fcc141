/*
 * Detects edits on a screen by taking a snapshot of control values and comparing it later: a text
 * box's text, a combo box's selected item, a check box's state. It works in two separate modes.
 * Save on a list of controls pairs with HasChanged(), keyed by control instance. Save on a view
 * pairs with HasChanged(view), keyed by the name of each public readable property that holds a
 * control. Each pair reads only its own dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    class ViewPropertyChangedDetect
    {
        /// <summary>
        /// Keyed by property name and filled by Save(IView).
        /// </summary>
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>
        /// Keyed by control instance and filled by Save(IEnumerable).
        /// </summary>
        private readonly Dictionary<object, object> _controlValues = new Dictionary<object, object>();

        public ViewPropertyChangedDetect Save(IEnumerable<IViewControl> controls)
        {
            foreach (var control in controls)
            {

                // Dictionary.Add throws if a control appears twice, or if Save is called again on
                // this instance, because this dictionary is never cleared.
                if (control is ITextBox textBox) _controlValues.Add(control, textBox.Text);
                else if (control is IComboBox comboBox) _controlValues.Add(control, comboBox.SelectedItem);
                else if (control is ICheckBox checkBox) _controlValues.Add(control, checkBox.Checked);
                else if (control is IComboBoxSetting s) _controlValues.Add(control, s.SelectedItem);
            }

            return this;
        }

        public ViewPropertyChangedDetect Save(IView view)
        {
            // GetProperties without flags returns public properties only, so controls held in
            // non-public members are not tracked.
            var props = new List<System.Reflection.PropertyInfo>(view.GetType().GetProperties());

            // Clearing first makes a second Save(view) replace the baseline instead of merging
            // into it.
            _values.Clear();
            foreach (var prop in props.Where(p => p.CanRead))
            {
                var value = prop.GetValue(view, null);

                if (value is ITextBox textBox) Add(prop.Name, textBox.Text);
                else if (value is IComboBox comboBox) Add(prop.Name, comboBox.SelectedItem);
                else if (value is ICheckBox checkBox) Add(prop.Name, checkBox.Checked);
                else if (value is IComboBoxSetting s) Add(prop.Name, s.SelectedItem);
            }

            return this;
        }

        /// <summary>
        /// Only controls recorded by Save(IEnumerable) are checked. Controls added to the screen
        /// afterwards are ignored.
        /// </summary>
        public bool HasChanged()
        {
            foreach (var control in _controlValues)
            {
                if (control.Key is ITextBox textBox && HasChanged(textBox, textBox.Text)) return true;
                if (control.Key is IComboBox comboBox && HasChanged(comboBox, comboBox.SelectedItem)) return true;
                if (control.Key is ICheckBox checkBox && HasChanged(checkBox, checkBox.Checked)) return true;
                if (control.Key is IComboBoxSetting s && HasChanged(s, s.SelectedItem)) return true;
            }

            return false;
        }

        public bool HasChanged(IView view)
        {
            var props = new List<System.Reflection.PropertyInfo>(view.GetType().GetProperties());

            foreach (var prop in props.Where(p => p.CanRead))
            {
                var value = prop.GetValue(view, null);

                if (value is ITextBox textBox && HasChanged(prop.Name, textBox.Text)) return true;
                if (value is IComboBox comboBox && HasChanged(prop.Name, comboBox.SelectedItem)) return true;
                if (value is ICheckBox checkBox && HasChanged(prop.Name, checkBox.Checked)) return true;
                if (value is IComboBoxSetting s && HasChanged(prop.Name, s.SelectedItem)) return true;
            }

            return false;
        }

        /// <summary>
        /// A key missing from the baseline counts as unchanged.
        /// </summary>
        private bool HasChanged(string key, object value)
        {
            if (!_values.ContainsKey(key)) return false;
            if (value is string lhs)
            {
                if (_values[key] is string rhs)
                {
                    return lhs != rhs;
                }
            }

            // Boxed bools would compare by reference under object !=, so two separately boxed true
            // values would look different. Unboxing compares the actual values.
            if (value is bool lhss)
            {
                if (_values[key] is bool rhss)
                {
                    return lhss != rhss;
                }
            }

            // Other values, such as selected items, compare by reference: an equal but distinct
            // object counts as a change, while null against null does not.
            return _values[key] != value;
        }

        /// <summary>
        /// Uses the same comparison rules as the name-keyed overload, but against the per-control
        /// baseline.
        /// </summary>
        private bool HasChanged(object key, object value)
        {
            if (!_controlValues.ContainsKey(key)) return false;

            if (value is string lhs)
            {
                if (_controlValues[key] is string rhs)
                {
                    return lhs != rhs;
                }
            }

            if (value is bool lhss)
            {
                if (_controlValues[key] is bool rhss)
                {
                    return lhss != rhss;
                }
            }

            return _controlValues[key] != value;
        }

        private void Add(string key, object value)
        {
            _values[key] = value;
        }
    }
}
