/*
 * Defines integer event codes for device requests. Each per-setting read request has a block of
 * three codes: base for success, base plus 1 for rejected, and base plus 2 for timed out. The read
 * blocks start at 80000 and step by 100 in the order of SettingIndexes. ResultDialog uses these
 * values as dictionary keys, so the codes it maps must stay distinct, and all values shown here
 * are distinct.
 */
using System;

namespace FendeNex
{
    // A list of the Request Events.
    internal class RequestEvents
    {
        // Apply settings request.
        public const Int32 REQUEST_EVENT_APPLY_DEVICE_SETTINGS_SUCCESS = 1000;
        /// <summary>
        /// Rejected is the block base plus 1, so 1000 + 1 = 1001.
        /// </summary>
        public const Int32 REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_REJECTED = 1001;
        /// <summary>
        /// Timed out is the block base plus 2, giving 1002. All three apply codes, success
        /// included, have dialog entries in ResultDialog.
        /// </summary>
        public const Int32 REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_TIMED_OUT = 1002;

        // GET_HEATER_POWER_SETTING request.
        public const Int32 REQUEST_EVENT_GET_HEATER_POWER_SETTING_SUCCESS = 80000;
        /// <summary>
        /// 80000 + 1 = 80001. ResultDialog maps this code and the timed-out code, but not the
        /// success code, so a successful read shows no dialog.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_HEATER_POWER_SETTING_FAIL_REJECTED = 80001;
        /// <summary>
        /// 80000 + 2 = 80002 for the timed-out case.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_HEATER_POWER_SETTING_FAIL_TIMED_OUT = 80002;

        // GET_HEATER_VOLUME_SETTING request.
        public const Int32 REQUEST_EVENT_GET_HEATER_VOLUME_SETTING_SUCCESS = 80100;
        /// <summary>
        /// This block starts at 80100, one step of 100 above heater power, matching HEATER_VOLUME =
        /// 1.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_HEATER_VOLUME_SETTING_FAIL_REJECTED = 80101;
        public const Int32 REQUEST_EVENT_GET_HEATER_VOLUME_SETTING_FAIL_TIMED_OUT = 80102;

        // GET_HEATER_HEIGHT_SETTING request.
        public const Int32 REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_SUCCESS = 80200;
        /// <summary>
        /// Here HEATER_HEIGHT = 2 gives 80000 + 2 × 100 = 80200, plus 1 for this code.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_FAIL_REJECTED = 80201;
        public const Int32 REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_FAIL_TIMED_OUT = 80202;

        // GET_TEMPERATURE_HYSTERESIS_SETTING request.
        public const Int32 REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_SUCCESS = 80300;
        /// <summary>
        /// TEMPERATURE_HYSTERESIS = 3 places this block at 80300.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_REJECTED = 80301;
        public const Int32 REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_TIMED_OUT = 80302;

        // GET_SENSOR1_ENABLE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_SUCCESS = 80400;
        /// <summary>
        /// The three sensor enable blocks run from 80400 to 80600, matching indexes 4 to 6.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_FAIL_REJECTED = 80401;
        public const Int32 REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_FAIL_TIMED_OUT = 80402;

        // GET_SENSOR2_ENABLE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_SENSOR2_ENABLE_SETTING_SUCCESS = 80500;
        public const Int32 REQUEST_EVENT_GET_SENSOR2_ENABLE_SETTING_FAIL_REJECTED = 80501;
        public const Int32 REQUEST_EVENT_GET_SENSOR2_ENABLE_SETTING_FAIL_TIMED_OUT = 80502;

        // GET_SENSOR3_ENABLE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_SUCCESS = 80600;
        public const Int32 REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_FAIL_REJECTED = 80601;
        public const Int32 REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_FAIL_TIMED_OUT = 80602;

        // GET_SENSOR1_HEIGHT_SETTING request.
        public const Int32 REQUEST_EVENT_GET_SENSOR1_HEIGHT_SETTING_SUCCESS = 80700;
        /// <summary>
        /// Sensor heights follow at 80700 to 80900, matching indexes 7 to 9.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_SENSOR1_HEIGHT_SETTING_FAIL_REJECTED = 80701;
        public const Int32 REQUEST_EVENT_GET_SENSOR1_HEIGHT_SETTING_FAIL_TIMED_OUT = 80702;

        // GET_SENSOR2_HEIGHT_SETTING request.
        public const Int32 REQUEST_EVENT_GET_SENSOR2_HEIGHT_SETTING_SUCCESS = 80800;
        public const Int32 REQUEST_EVENT_GET_SENSOR2_HEIGHT_SETTING_FAIL_REJECTED = 80801;
        public const Int32 REQUEST_EVENT_GET_SENSOR2_HEIGHT_SETTING_FAIL_TIMED_OUT = 80802;

        // GET_SENSOR3_HEIGHT_SETTING request.
        public const Int32 REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_SUCCESS = 80900;
        public const Int32 REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_FAIL_REJECTED = 80901;
        public const Int32 REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_FAIL_TIMED_OUT = 80902;

        // GET_FREEZE_PROTECTION_ENABLE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_FREEZE_PROTECTION_ENABLE_SETTING_SUCCESS = 81000;
        /// <summary>
        /// From index 10 the base passes 81000: 80000 + 10 × 100 = 81000.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_FREEZE_PROTECTION_ENABLE_SETTING_FAIL_REJECTED = 81001;
        public const Int32 REQUEST_EVENT_GET_FREEZE_PROTECTION_ENABLE_SETTING_FAIL_TIMED_OUT = 81002;

        // GET_FREEZE_PROTECTION_TEMPERATURE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_FREEZE_PROTECTION_TEMPERATURE_SETTING_SUCCESS = 81100;
        /// <summary>
        /// FREEZE_PROTECTION_TEMPERATURE = 11 gives 81100.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_FREEZE_PROTECTION_TEMPERATURE_SETTING_FAIL_REJECTED = 81101;
        public const Int32 REQUEST_EVENT_GET_FREEZE_PROTECTION_TEMPERATURE_SETTING_FAIL_TIMED_OUT = 81102;

        // GET_NO_WATER_PROTECTION_ENABLE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_SUCCESS = 81200;
        /// <summary>
        /// NO_WATER_PROTECTION_ENABLE = 12 gives 81200.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_FAIL_REJECTED = 81201;
        public const Int32 REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_FAIL_TIMED_OUT = 81202;

        // GET_ANTIBACTERIAL_MODE_ENABLE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_SUCCESS = 81300;
        /// <summary>
        /// The antibacterial blocks take 81300 to 81600, matching indexes 13 to 16.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_FAIL_REJECTED = 81301;
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_FAIL_TIMED_OUT = 81302;

        // GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING_SUCCESS = 81400;
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING_FAIL_REJECTED = 81401;
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING_FAIL_TIMED_OUT = 81402;

        // GET_ANTIBACTERIAL_MODE_PERIOD_SETTING request.
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_PERIOD_SETTING_SUCCESS = 81500;
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_PERIOD_SETTING_FAIL_REJECTED = 81501;
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_PERIOD_SETTING_FAIL_TIMED_OUT = 81502;

        // GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING request.
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING_SUCCESS = 81600;
        /// <summary>
        /// ANTIBACTERIAL_HOLD_TIME = 16 gives 80000 + 16 × 100 = 81600, plus 1 here.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING_FAIL_REJECTED = 81601;
        public const Int32 REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING_FAIL_TIMED_OUT = 81602;

        // GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING_SUCCESS = 81700;
        /// <summary>
        /// MANUAL_MINIMUM_TEMPERATURE = 17 gives 81700.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING_FAIL_REJECTED = 81701;
        public const Int32 REQUEST_EVENT_GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING_FAIL_TIMED_OUT = 81702;

        // GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING request.
        public const Int32 REQUEST_EVENT_GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING_SUCCESS = 81800;
        /// <summary>
        /// The last read block is 81800, for index 18, so the read codes end at 81802.
        /// </summary>
        public const Int32 REQUEST_EVENT_GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING_FAIL_REJECTED = 81801;
        public const Int32 REQUEST_EVENT_GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING_FAIL_TIMED_OUT = 81802;

        // Utility requests.
        public const Int32 REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL = 100050;
        /// <summary>
        /// The utility codes do not follow the three-code pattern, and none of them has an entry in
        /// ResultDialog.
        /// </summary>
        public const Int32 REQUEST_EVENT_UTILITY_REPORT_PROGRESS = 100051;
        /// <summary>
        /// Along with READ_DEVICE_SETTINGS_SUCCESS, these lie at 100000 and above, clear of the
        /// 80000 to 81802 read range.
        /// </summary>
        public const Int32 REQUEST_EVENT_UTILITY_ADD_TO_CONSOLE = 100052;

        // READ_DEVICE_SETTINGS request.
        public const Int32 REQUEST_EVENT_READ_DEVICE_SETTINGS_SUCCESS = 100100;
    }
}
