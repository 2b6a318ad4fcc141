/*
 * Exception that the message parsing constructors throw when fields cannot be parsed.
 */
using System;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public class InvalidVXLinkMessageException : Exception
    {
        public InvalidVXLinkMessageException(string message) : base(message) { }
    }
}
