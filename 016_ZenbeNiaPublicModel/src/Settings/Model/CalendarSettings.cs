/*
 * Calendar switches as bits, covering SMS reminder choices and staff limits; 8 is not assigned, so
 * DisableStaffCreateForOtherStaff is 16.
 */
using System;

namespace ZenbeNia.Public.Model.Settings.Model
{
    [Flags]
    public enum CalendarSettings
    {
        None = 0,
        SmsReminderEnabled = 1,
        SmsReminderSendHoursBefore = 2,
        SmsReminderSendDaysBefore = 4,
        DisableStaffCreateForOtherStaff = 16,
        DisableStaffViewForOtherStaff = 32
    }
}
