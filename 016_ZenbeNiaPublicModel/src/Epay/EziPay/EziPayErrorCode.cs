/*
 * Result codes of the EziPay service, kept as strings, with Ok being "0".
 */
using System;

namespace ZenbeNia.Public.Model.Epay.EziPay
{
    public static class EziPayErrorCode
    {
        public const String Ok = "0";
        public const String AuthenticationFailed = "83";
        public const String TerminalUnknown = "59";
    }
}
