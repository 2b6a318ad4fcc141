/*
 * An error reply with a code and text. NotPaired is ErrorCode's only member and its zero value, so
 * an unset Code reads as NotPaired.
 */
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Response
{
    public class ErrorResponse : Message
    {
        public const string CommandKey = "ERROR";

        public override string Command { get; } = CommandKey;

        public ErrorCode Code { get; set; }

        public string Message { get; set; }
    }

    public enum ErrorCode
    {
        NotPaired
    }
}
