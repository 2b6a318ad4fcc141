/*
 * Defines OPOS result and status codes used with scale devices and the interface a scale reader
 * implements. A reader is started with a setting string and stopped, and its latest reading and
 * error can be read directly or observed through two change events.
 */
using System;

namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// Several OPOS constant groups share this one enum, so many names carry the same number; for
    /// example, 0 is OPOS_SUCCESS, Success, OPOS_BC_NONE, OPOS_PR_NONE and OPOS_PN_DISABLED.
    /// ToString on such a value may give any of those names, so compare values rather than names.
    /// </summary>
    public enum DatalogicResultCodes
    {
        OPOS_S_CLOSED = 1, // 1 0x00000001
        OPOS_S_IDLE = 2, // 2 0x00000002
        OPOS_S_BUSY = 3, // 3 0x00000003
        OPOS_S_ERROR = 4, // 4 0x00000004
        OPOS_SUCCESS = 0, // 0x00000000
        /// <summary>
        /// Alias of OPOS_SUCCESS, value 0.
        /// </summary>
        Success = OPOS_SUCCESS,
        /// <summary>
        /// These error codes are OPOSERR (100) plus an offset, running from 101 for OPOS_E_CLOSED
        /// to 115 for OPOS_E_DEPRECATED.
        /// </summary>
        OPOS_E_CLOSED = 101,
        OPOS_E_CLAIMED = 102,
        OPOS_E_NOTCLAIMED = 103,
        OPOS_E_NOSERVICE = 104,
        OPOS_E_DISABLED = 105,
        OPOS_E_ILLEGAL = 106,
        OPOS_E_NOHARDWARE = 107,
        OPOS_E_OFFLINE = 108,
        OPOS_E_NOEXIST = 109,
        OPOS_E_EXISTS = 110,
        OPOS_E_FAILURE = 111,
        OPOS_E_TIMEOUT = 112,
        OPOS_E_BUSY = 113,
        OPOS_E_EXTENDED = 114,
        OPOS_E_DEPRECATED = 115,
        OPOSERR = 100, // 0x00000064
        OPOSERREXT = 200, // 0x000000C8
        /// <summary>
        /// These extended status codes lie above OPOSERREXT (200), from 280 to 282.
        /// </summary>
        OPOS_ESTATS_ERROR = 280, // 0x00000118
        OPOS_ESTATS_DEPENDENCY = 282, // 0x0000011A
        OPOS_EFIRMWARE_BAD_FILE = 281, // 0x00000119
        OPOS_OR_ALREADYOPEN = 301, // 0x0000012D
        OPOS_OR_REGBADNAME = 302, // 0x0000012E
        OPOS_OR_REGPROGID = 303, // 0x0000012F
        OPOS_OR_CREATE = 304, // 0x00000130
        OPOS_OR_BADIF = 305, // 0x00000131
        OPOS_OR_FAILEDOPEN = 306, // 0x00000132
        OPOS_OR_BADVERSION = 307, // 0x00000133
        OPOS_ORS_NOPORT = 401, // 0x00000191
        OPOS_ORS_NOTSUPPORTED = 402, // 0x00000192
        OPOS_ORS_CONFIG = 403, // 0x00000193
        OPOS_ORS_SPECIFIC = 450, // 0x000001C2
        OPOS_BC_NONE = 0, // 0
        OPOS_BC_NIBBLE = 1, // 1
        OPOS_BC_DECIMAL = 2, // 2
        OPOS_CH_INTERNAL = 1, // 1
        OPOS_CH_EXTERNAL = 2, // 2
        OPOS_CH_INTERACTIVE = 3, // 3
        OPOS_PR_NONE = 0, // 0
        OPOS_PR_STANDARD = 1, // 1
        OPOS_PR_ADVANCED = 2, // 2
        OPOS_PN_DISABLED = 0, // 0
        OPOS_PN_ENABLED = 1, // 1
        OPOS_PS_UNKNOWN = 2000, // 2000
        OPOS_PS_ONLINE = 2001, // 2001
        OPOS_PS_OFF = 2002, // 2002
        OPOS_PS_OFFLINE = 2003, // 2003
        OPOS_PS_OFF_OFFLINE = 2004, // 2004
        OPOS_CFV_FIRMWARE_OLDER = 1, // 1
        OPOS_CFV_FIRMWARE_SAME = 2, // 2
        OPOS_CFV_FIRMWARE_NEWER = 3, // 3
        OPOS_CFV_FIRMWARE_DIFFERENT = 4, // 4
        OPOS_CFV_FIRMWARE_UNKNOWN = 5, // 5
        OPOS_EL_OUTPUT = 1, // 1
        OPOS_EL_INPUT = 2, // 2
        OPOS_EL_INPUT_DATA = 3, // 3
        OPOS_ER_RETRY = 11, // 11
        OPOS_ER_CLEAR = 12, // 12
        OPOS_ER_CONTINUEINPUT = 13, // 13
        /// <summary>
        /// The power update codes repeat the OPOS_PS values 2001 to 2004 under other names.
        /// </summary>
        OPOS_SUE_POWER_ONLINE = 2001, // 2001
        OPOS_SUE_POWER_OFF = 2002, // 2002
        OPOS_SUE_POWER_OFFLINE = 2003, // 2003
        OPOS_SUE_POWER_OFF_OFFLINE = 2004, // 2004
        OPOS_SUE_UF_PROGRESS = 2100, // 2100
        OPOS_SUE_UF_COMPLETE = 2200, // 2200
        OPOS_SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205, // 2205
        OPOS_SUE_UF_FAILED_DEV_OK = 2201, // 2201
        OPOS_SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202, // 2202
        OPOS_SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203, // 2203
        OPOS_SUE_UF_FAILED_DEV_UNKNOWN = 2204, // 2204
        OPOS_FOREVER = -1, // -1
    }

    /// <summary>
    /// Readers expose the latest ScaleReading and ErrorReading as properties. The events use the
    /// plain EventHandler signature, so a handler reads Value or Error after they fire.
    /// </summary>
    public interface IScaleReader
    {
        string Name { get; }

        void Start(string setting);

        void Stop();

        ScaleReading Value { get; }
        ErrorReading Error { get; }

        bool Enabled { get; }

        event EventHandler ValueUpdated;
        event EventHandler ErrorUpdated;
    }
}
