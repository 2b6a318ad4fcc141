/*
 * An exception type for Epay errors, built from a message and, optionally, the exception that
 * caused it.
 */
using System;

namespace ZenbeNia.Public.Model.Epay.Epay
{
    public class EpayException : Exception
    {
        public EpayException( string message )
            : base( message )
        {}

        public EpayException( string message, Exception innerException )
            : base( message, innerException )
        {}
    }
}
