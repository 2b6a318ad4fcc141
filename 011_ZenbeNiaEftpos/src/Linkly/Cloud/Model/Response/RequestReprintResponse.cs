/*
 * Reprint reply: a response type plus a body with merchant, receipt lines, success flag and
 * response code and text. ReprintReceiptTransaction reads only Success and ResponseText.
 */
using System.Collections.Generic;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Response
{
    internal class RequestReprintResponse
    {
        public string ResponseType { get; set; }
        public ResponseData Response { get; set; }

        internal class ResponseData
        {
            public string Merchant { get; set; }
            public List<string> ReceiptText { get; set; }
            public bool Success { get; set; }
            public string ResponseCode { get; set; }
            public string ResponseText { get; set; }
        }
    }
}
