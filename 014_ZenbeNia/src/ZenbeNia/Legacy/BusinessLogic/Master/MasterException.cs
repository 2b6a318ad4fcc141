/*
 * Exception for master failures that can carry a MasterExceptionError; the message-only
 * constructor leaves Error at its default.
 */
using System;

namespace ZenbeNia.Legacy.BusinessLogic.Master
{
    public class MasterException : Exception
    {
        public MasterExceptionError Error { get; private set; }

        public MasterException(string message) : base(message) { }
        public MasterException(MasterExceptionError error, string message) : base(message) 
        {
            Error = error;
        }
    }
}
