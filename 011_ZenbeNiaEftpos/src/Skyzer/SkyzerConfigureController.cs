/*
 * Settings view for choosing the Skyzer communications interface. SetupView titles the view and
 * lists the interfaces. The base class reads and stores the chosen name through the two overrides,
 * which go straight to SykzerSettings, so the choice is persisted immediately.
 */
using System.Collections.Generic;
using ZenbeNia.Eftpos.Raw;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Eftpos.Skyzer
{
    class SkyzerConfigureController : RawEftposConfigureControllerBase
    {
        private readonly IEnumerable<IRawEftposInterface> _interfaces;
        private readonly SykzerSettings _sykzerSettings;

        public SkyzerConfigureController(IViewService viewService,
            IMessageBox messageBox,
            IEnumerable<IRawEftposInterface> interfaces,
            SykzerSettings sykzerSettings) : base(viewService, messageBox)
        {
            _interfaces = interfaces;
            _sykzerSettings = sykzerSettings;
        }

        protected override string GetSelectedInterfaceName()
        {
            return _sykzerSettings.SelectedInterface;
        }

        protected override void SetSelectedInterfaceName(string name)
        {
            _sykzerSettings.SelectedInterface = name;
        }

        protected override void SetupView()
        {
            View.Title = "Skyzer Settings";
            AddInterfaces(_interfaces);
        }
    }
}
