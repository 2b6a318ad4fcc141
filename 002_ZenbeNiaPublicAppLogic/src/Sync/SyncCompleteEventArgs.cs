/*
 * Event data with one flag per synced area; the parameterless constructor leaves every flag false
 * until a caller sets it.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Sync
{
    public class SyncCompleteEventArgs : EventArgs
    {
        public SyncCompleteEventArgs()
        {
        }

        public bool Products { get; set; }

        public bool ProductCategories { get; set; }

        public bool Customers { get; set; }

        public bool CustomerCategories { get; set; }

        public bool Discounts { get; set; }

        public bool Stores { get; set; }
    }
}
