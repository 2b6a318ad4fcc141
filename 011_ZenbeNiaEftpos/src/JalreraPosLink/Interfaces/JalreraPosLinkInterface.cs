/*
 * Contract for one way of reaching the terminal: each implementation supplies a display name,
 * builds its settings controls on a dynamic view, saves and validates them, and turns the stored
 * values into a POSLink communication setting.
 */
using System.Collections.Generic;
using POSLinkCore.CommunicationSetting;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Eftpos.JalreraPosLink.Interfaces
{
    public abstract class JalreraPosLinkInterface
    {
        public abstract string Name { get; }

        public abstract IEnumerable<IViewControl> CreateControls(IDynamicView view);

        public abstract void Save();

        public abstract bool SettingsValid();

        public abstract CommunicationSetting GetSetting();
    }
}
