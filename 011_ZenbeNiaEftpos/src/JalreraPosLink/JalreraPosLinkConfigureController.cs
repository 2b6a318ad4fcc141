/*
 * Builds the settings screen for the POSLink terminal. A combo box chooses among the supplied
 * interfaces, and the controls of every interface are created up front, but only the chosen
 * interface's controls are shown. The controls are remembered per interface, so changing the
 * selection only toggles visibility. On Accept the chosen name is stored and only that interface
 * saves its own fields; validation is also passed to the chosen interface.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Eftpos.JalreraPosLink.Interfaces;

namespace ZenbeNia.Eftpos.JalreraPosLink
{
    internal class JalreraPosLinkConfigureController : EftposConfigureController
    {
        private object[] _interfaceItems;
        private IComboBox _interface;
        private JalreraPosLinkSettings _settings;
        private readonly List<JalreraPosLinkInterface> _interfaces;
        private readonly Dictionary<JalreraPosLinkInterface, IEnumerable<IViewControl>> _interfaceControls = new Dictionary<JalreraPosLinkInterface, IEnumerable<IViewControl>>();

        public JalreraPosLinkConfigureController(IViewService viewService, IMessageBox messageBox, JalreraPosLinkSettings settings, List<JalreraPosLinkInterface> interfaces) : base(viewService, messageBox)
        {
            _settings = settings;
            _interfaces = interfaces;
        }

        protected override void SetupView()
        {
            View.Title = "JalreraPosLink Settings";

            // Each item is built from an interface together with its Name; the items are kept so
            // the saved selection can be looked up among them.
            _interfaceItems = ComboBoxItemHelper.GetItems(_interfaces, i => i.Name);
            _interface = View.AddComboBox();
            _interface.Text = "Interface";
            _interface.Items = _interfaceItems;
            // Restores the saved interface name and falls back to the first interface; First
            // throws if the list is empty.
            _interface.SelectedItem = ComboBoxItemHelper.GetSelectedItemFromSettings(_interfaceItems, _settings.SelectedInterface, _interfaces.First());

            // Every interface builds its controls now, including unselected ones, so a later
            // switch needs no rebuild of the view, and each interface keeps the text box
            // references that its Save reads.
            foreach (JalreraPosLinkInterface item in _interfaces)
            {
                IEnumerable<IViewControl> controls = item.CreateControls(View);
                _interfaceControls.Add(item, controls);
            }

            _interface.SelectedItemChanged += (sender, args) => { UpdateInterfaceControls(); };

            // Called once directly so that only the initial selection's controls are visible
            // before any change event fires.
            UpdateInterfaceControls();

            View.Accept.Clicked += Accept_Clicked;
        }

        private void UpdateInterfaceControls()
        {
            JalreraPosLinkInterface selectedInterface = ComboBoxItemHelper.GetSelectedItem<JalreraPosLinkInterface>(_interface.SelectedItem);
            foreach (KeyValuePair<JalreraPosLinkInterface, IEnumerable<IViewControl>> keyValuePair in _interfaceControls)
            {
                bool visible = keyValuePair.Key == selectedInterface;
                foreach (IViewControl control in keyValuePair.Value)
                {
                    control.Visible = visible;
                }
            }
        }

        private void Accept_Clicked(object sender, System.EventArgs e)
        {
            JalreraPosLinkInterface selectedInterface = ComboBoxItemHelper.GetSelectedItem<JalreraPosLinkInterface>(_interface.SelectedItem);
            // Stores the Name rather than an index; JalreraPosLinkEftpos.GetInterface later
            // matches this name to choose the communication setting.
            _settings.SelectedInterface = selectedInterface.Name;
            selectedInterface.Save();
        }

        protected override bool Validate()
        {
            JalreraPosLinkInterface selectedInterface = ComboBoxItemHelper.GetSelectedItem<JalreraPosLinkInterface>(_interface.SelectedItem);
            return selectedInterface.SettingsValid();
        }
    }
}
