// Stands in for PAX POSLinkCore's communication settings (POSLinkCore.CommunicationSetting):
// where the semi-integration SDK finds the terminal.
namespace POSLinkCore.CommunicationSetting
{
    public abstract class CommunicationSetting
    {
        public int Timeout { get; set; }
    }

    public class TcpSetting : CommunicationSetting
    {
        public string Ip { get; set; }
        public int Port { get; set; }
    }
}
