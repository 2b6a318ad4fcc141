/*
 * Wraps two settings keys: the name of the chosen interface and the reference number last sent to
 * the terminal, which JalreraPosLinkProcess writes before each request.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.JalreraPosLink
{
    internal class JalreraPosLinkSettings
    {
        private readonly ISettings _settings;

        public JalreraPosLinkSettings(ISettings settings)
        {
            _settings = settings;
        }

        public string SelectedInterface
        {
            // Compared by name, so a stored value that matches no interface makes the screen and
            // GetInterface fall back to the first interface.
            get => _settings.GetString("JalreraPosLink_InterfaceName");
            set => _settings.Save("JalreraPosLink_InterfaceName", value);
        }

        public string LastReferenceNumber
        {
            get => _settings.GetString("JalreraPosLink_LastReferenceNumber");
            set => _settings.Save("JalreraPosLink_LastReferenceNumber", value);
        }
    }
}
