/*
 * A gift card record with balance, sale details, recipient name, email and message, an optional
 * expiry date and a code.
 */
using System;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class GiftCard
    {
        /// <summary>
        /// These limits are mutable static fields, so any code can change them at runtime, and
        /// nothing in this class checks values against them.
        /// </summary>
        public static int MaxMessageLength = 200;
        public static int MaxNameLength = 100;
        public static int MaxEmailLength = 100;

        public int Id { get; set; }
        public decimal Balance { get; set; }
        public int? StaffId { get; set; }
        public int? CustomersId { get; set; }
        public UtcDateTime DateSold { get; set; }
        public int? ProductId { get; set; }

        public string NameOnGiftCard { get; set; }
        public string EmailOnGiftCard { get; set; }
        public string MessageOnGiftCard { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public string Code { get; set; }
    }
}
