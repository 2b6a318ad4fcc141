using System;
using System.ComponentModel;
using Xunit;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Tests.Model
{
    // These tests set the process's local time zone, so nothing else runs beside them.
    [CollectionDefinition("Local time zone", DisableParallelization = true)]
    public class LocalTimeZoneCollection
    {
    }

    [Collection("Local time zone")]
    public class TimeTests
    {
        // New Zealand leaves daylight saving at 03:00 on 7 April 2024 (+13 before, +12 after).
        [Theory]
        [InlineData("2024-04-07T01:30:00", "2024-04-06T12:30:00.0000000Z")]
        [InlineData("2024-04-07T12:30:00", "2024-04-07T00:30:00.0000000Z")]
        public void Local_clock_time_and_utc_convert_with_the_offset_of_their_own_date(string local, string utc)
        {
            var tz = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Pacific/Auckland");
            TimeZoneInfo.ClearCachedData();
            try
            {
                var clock = DateTime.Parse(local);
                var fromLocal = new UtcDateTime(DateTime.SpecifyKind(clock, DateTimeKind.Local));
                Assert.Equal(utc, fromLocal.ToString());

                // As sent by the back office, and back to the wall clock of the till.
                var read = (UtcDateTime)TypeDescriptor.GetConverter(typeof(UtcDateTime)).ConvertFromInvariantString(utc);
                Assert.Equal(fromLocal.Value, read.Value);
                Assert.Equal(clock, new LocalDateTime(read.Value.ToLocalTime()).Value);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
