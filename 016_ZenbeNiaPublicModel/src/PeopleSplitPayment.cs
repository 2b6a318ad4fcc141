/*
 * Tracks per-person amounts for a split payment. The counts read both lists directly, so both
 * lists must be non-null before they are read.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.Model
{
    public class PeopleSplitPayment
    {
        public int CompletedCount => Completed.Count;
        public int RemainingCount => Remaining.Count;
        public int TotalPeople => Completed.Count + Remaining.Count;

        
        public List<decimal> Completed { get; set; }
        public List<decimal> Remaining { get; set; }
    }
}
