/*
 * Holds fixed display data for one membership. Its UTC start and end are converted to local time
 * once, at construction, and are formatted as short date strings on each read.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.Model.Time;
using System;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class MembershipViewModel
    {
        public MembershipViewModel(
            string displayId, string title,
            string durationText,
            UtcDateTime startDate, UtcDateTime endDate)
        {
            DisplayId = displayId;
            Title = title;
            DurationText = durationText;
            // A null date stays null instead of being converted.
            StartDate = startDate?.ToLocalTime();
            EndDate = endDate?.ToLocalTime();
        }

        public string DisplayId { get; }
        public string Title { get; }
        public string DurationText { get; }
        public LocalDateTime StartDate { get; }
        public LocalDateTime EndDate { get; }

        public string StartDateFormatted
        {
            get
            {
                // Day and month print without leading zeros, so day 5 of month 3 gives 5/3
                // followed by the year. The slash becomes the current culture's date separator,
                // and a missing date gives an empty string.
                return StartDate?.Value.ToString("d/M/yyyy") ?? String.Empty;
            }
        }

        public string EndDateFormatted
        {
            get
            {
                return EndDate?.Value.ToString("d/M/yyyy") ?? String.Empty;
            }
        }
    }
}
