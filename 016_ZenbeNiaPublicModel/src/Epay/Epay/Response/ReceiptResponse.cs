/*
 * Receipt text from an Epay response, as separate customer and merchant line lists.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.Model.Epay.Epay.Response
{
    public class ReceiptResponse
    {
        public List<string> CUSTOMER { get; set; }
        public List<string> MERCHANT { get; set; }
    }
}
