/*
 * Areas a staff member may be given access to, one bit each.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum StaffCustomPermissions
    {
        None = 0,
        Reports = 1,
        Products = 2,
        StockControl = 4,
        Customers = 8,
        Staff = 16,
        Ecommerce = 32,
        Settings = 64
    }
}
