/*
 * A queued take-away order with its Sale, customer and delivery details, and age flags.
 */
using System;
using Newtonsoft.Json;

namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public class TakeAwayItem
    {
        public long? Id { get; set; }

        public Sale Sale { get; set; }

        public string DeliveryService { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public DateTime? Added { get; set; }

        public int? OrderNumber { get; set; }

        /// <summary>
        /// Warning holds from 15 minutes after Added up to, but not including, 30 minutes, where
        /// Danger takes over. A missing Added counts as age zero, so neither flag is set.
        /// JsonIgnore keeps both flags out of the JSON.
        /// </summary>
        [JsonIgnore]
        public bool Warning { get { var x = !Danger && (TimeSpan.FromMinutes(15) <= DateTime.Now - (Added ?? DateTime.Now)); return x; } }
        [JsonIgnore]
        public bool Danger { get { return TimeSpan.FromMinutes(30) <= DateTime.Now - (Added ?? DateTime.Now); } }
    }
}
