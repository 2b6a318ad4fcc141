/*
 * Converts UTC times to local time in one direction only; converting back throws
 * NotSupportedException.
 */
using System;

using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.Converters
{
    /// <summary> A converter for UtcDateTime instances.
    /// </summary>
    public class UtcToLocalConverter : IConverter<UtcDateTime, LocalDateTime>
    {
        public UtcDateTime Convert(LocalDateTime value)
        {
            throw new NotSupportedException();
        }

        public LocalDateTime Convert(UtcDateTime value)
        {
            // Adds the local zone's offset for that instant: 12:00 UTC under a +2 hour offset
            // gives 14:00.
            return new LocalDateTime(value.Value + TimeZoneInfo.Local.GetUtcOffset(value.Value));
        }
    }
}
