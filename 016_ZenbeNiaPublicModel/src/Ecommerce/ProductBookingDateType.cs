/*
 * Whether a booking takes a date only (1) or a date and time (2).
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    public enum ProductBookingDateType
    {
        Date = 1, DateTime = 2
    }
}
