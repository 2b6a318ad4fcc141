/*
 * Builds the configuration screen for raw EFTPOS interfaces. A combo box picks one interface, and
 * each interface adds its own controls, of which only the selected interface's are visible.
 * AddInterfaces must run before Validate or Accept, because both read _interfaces.SelectedItem.
 * Validation and saving are delegated to the selected interface alone, and Accept stores the
 * chosen name through SetSelectedInterfaceName before calling the base accept.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using System;

namespace ZenbeNia.Eftpos.Raw
{
    internal abstract class RawEftposConfigureControllerBase : EftposConfigureController
    {
        IComboBox _interfaces;
        protected abstract string GetSelectedInterfaceName();
        protected abstract void SetSelectedInterfaceName(string name);

        /// <summary>
        /// Pairs each interface with the controls it created, kept in creation order; that order
        /// supplies the index passed to the interface's Validate.
        /// </summary>
        readonly List<Tuple<IRawEftposInterface, IEnumerable<IViewControl>>> _controls = new List<Tuple<IRawEftposInterface, IEnumerable<IViewControl>>>();

        protected RawEftposConfigureControllerBase(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }

        protected void AddInterfaces(IEnumerable<IRawEftposInterface> interfaces)
        {
            var interfaceNames = interfaces.Select(i => i.Name).ToArray();
            _interfaces = AddComboBox();
            _interfaces.Text = "Interface";
            _interfaces.Items = interfaceNames;
            // Picks the saved interface name if it is among the choices, otherwise the first one;
            // an empty interface list makes First throw.
            _interfaces.SelectedItem = interfaceNames.FirstOrDefault(n => n == GetSelectedInterfaceName())
                                       ?? interfaceNames.First();
            _interfaces.SelectedItemChanged += (s, e) => { UpdateInterfaceControls(); };

            foreach (var nic in interfaces)
            {
                var controls = nic.CreateControls(View);

                foreach (var control in controls)
                {
                    if (control is ITextBox textBox)
                        textBox.Changed += (s, e) => { UpdateAcceptEnabled(); };
                }

                _controls.Add(new Tuple<IRawEftposInterface, IEnumerable<IViewControl>>(nic, controls));
            }

            UpdateInterfaceControls();
        }

        void UpdateInterfaceControls()
        {
            foreach (var tuple in _controls)
            {
                foreach (var viewControl in tuple.Item2)
                    viewControl.Visible = _interfaces.SelectedItem?.ToString() == tuple.Item1.Name;
            }
        }

        protected override void Accept()
        {
            foreach (var tuple in _controls)
            {
                // Only the selected interface saves, so edits made in the other interfaces' hidden
                // controls are discarded.
                if (tuple.Item1.Name != _interfaces.SelectedItem.ToString())
                    continue;

                tuple.Item1.Save(tuple.Item2);
            }

            SetSelectedInterfaceName(_interfaces.SelectedItem.ToString());

            base.Accept();
        }

        protected override bool Validate()
        {
            for (var ti = 0; ti < _controls.Count; ti++)
            {
                var tuple = _controls[ti];

                var nic = tuple.Item1;
                if (nic.Name != _interfaces.SelectedItem.ToString())
                    continue;

                var controls = tuple.Item2.ToArray();

                for (var i = 0; i < controls.Length; i++)
                {
                    var viewControl = controls[i];
                    // i is the control's position in the list the interface returned, e.g. 0 for
                    // host and 1 for port in TcpInterfaceBase; the first failure ends validation.
                    if (!nic.Validate(viewControl, i))
                        return false;
                }
            }

            return true;
        }
    }
}
