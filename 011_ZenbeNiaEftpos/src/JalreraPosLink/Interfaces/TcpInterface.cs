/*
 * Stores a TCP host and port in application settings and exposes them two ways: as editable text
 * boxes and as a TcpSetting for the POSLink library. CreateControls must run before Save, because
 * Save reads the text boxes that CreateControls creates.
 */
using System.Collections.Generic;
using POSLinkCore.CommunicationSetting;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Eftpos.JalreraPosLink.Interfaces
{
    internal class TcpInterface : JalreraPosLinkInterface
    {
        private const int DefaultPort = 10009;
        private readonly ISettings _settings;
        private ITextBox _tcpHost;
        private ITextBox _tcpPort;

        public TcpInterface(ISettings settings)
        {
            _settings = settings;
        }

        public override string Name => "TCP";

        private string TcpHost
        {
            // Falls back to the loopback address when no host has been saved.
            get => _settings.GetStringDefault("JalreraPosLink_TcpHost", "127.0.0.1");
            set => _settings.Save("JalreraPosLink_TcpHost", value);
        }

        private int TcpPort
        {
            // Falls back to DefaultPort when no port has been saved.
            get => _settings.GetInt("JalreraPosLink_TcpPort", DefaultPort);
            set => _settings.Save("JalreraPosLink_TcpPort", value);
        }

        public override IEnumerable<IViewControl> CreateControls(IDynamicView view)
        {
            _tcpHost = view.AddTextBox();
            _tcpHost.Label = "TCP Host";
            _tcpHost.Text = TcpHost;
            _tcpHost.Hint = "127.0.0.1";

            _tcpPort = view.AddTextBox();
            _tcpPort.Label = "TCP Port";
            _tcpPort.Text = TcpPort.ToString();
            _tcpPort.Hint = DefaultPort.ToString();

            return new IViewControl[]
            {
                _tcpHost,
                _tcpPort
            };
        }

        public override CommunicationSetting GetSetting()
        {
            // Host and port are read from settings again on every call, so a Save takes effect on
            // the next transaction; the timeout is fixed and does not come from settings.
            return new TcpSetting
            {
                Ip = TcpHost,
                Port = TcpPort,
                Timeout = 60000
            };
        }

        public override void Save()
        {
            TcpHost = _tcpHost.Text;
            // Text that does not parse, such as "abc", saves DefaultPort 10009 instead of failing;
            // there is no range check, so "70000" is stored as it is.
            TcpPort = int.TryParse(_tcpPort.Text, out int port) ? port : DefaultPort;
        }

        public override bool SettingsValid()
        {
            return true;
        }
    }
}
