/*
 * Message type whose Command returns the constant key below, whose ClearsResendQueue always
 * reports false, and which carries two settable strings.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ShowCokeQrRequest: UdpResendMessage
    {
        public const string CommandKey = "SHOWCOKEQR";

        public override string Command
        {
            get { return CommandKey; }
        }

        public override bool ClearsResendQueue
        {
            get { return false; }
        }

        /// <summary>
        /// Both strings are null until set, and this class does not check them.
        /// </summary>
        public string Data { get; set; }
        public string Message { get; set; }
    }
}
