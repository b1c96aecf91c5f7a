/*
 * Fetches the no-water protection enable flag with one GET_SETTING request. The base loop handles
 * sending, retries and timeout. A matching reply is parsed to a boolean and written into the
 * DeviceSettings passed in, then success is reported; rejection and timeout are reported as
 * separate failure events.
 */
using System.ComponentModel;
using System.Linq;

namespace FendeNex
{
    class GetNoWaterProtectionEnableSettingRequestWorker : GetSettingRequestWorker
    {
        private DeviceSettings settings;

        public GetNoWaterProtectionEnableSettingRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings newSettings) : base(newRetryAttempts, newCallback)
        {
            settings = newSettings;

            // This is assigned before the worker starts, so the first request carries this index
            // instead of the 0 that the base constructor sets.
            SettingIndex = SettingIndexes.NO_WATER_PROTECTION_ENABLE;

            Worker.RunWorkerAsync();
        }

        public override bool ResultCallback(GetSettingRequestResults result, byte[] data)
        {
            switch (result)
            {
                case GetSettingRequestResults.RESPONSE_RECEIVED:

                    // A valid reply is two bytes: the echoed index and one flag byte, and only
                    // that flag byte goes to TryParse. A reply with another length or index
                    // returns false and leaves the request open.
                    if (data.Length == 2 &&
                        data[0] == SettingIndexes.NO_WATER_PROTECTION_ENABLE &&
                        NoWaterProtectionEnableSetting.TryParse(data.Skip(1).Take(1).ToArray(), out bool sensorTemperatureDifferentialValue))
                    {
                        settings.NoWaterProtectionEnable.Value = sensorTemperatureDifferentialValue;

                        // ReadDeviceSettingsRequestWorker takes this UserState as the
                        // DeviceSettings for the worker it starts next.
                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_SUCCESS, settings);  // REQUEST ANTIBACTERIAL_MODE_ENABLE_REQUEST_WORKER SETTING

                        return true;
                    }

                    return false;  // CONTINUE RECEIVING REQUEST RESPONSE

                case GetSettingRequestResults.REQUEST_REJECTED:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_FAIL_REJECTED);  // REQUEST REJECTED

                    // The base ignores the return value for NACK and timeout and closes the
                    // request in both cases.
                    return true; // FINISH THIS REQUEST

                case GetSettingRequestResults.REQUEST_TIMEDOUT:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_FAIL_TIMED_OUT);  // REQUEST TIMEDOUT

                    return true; // FINISH THIS REQUEST

                default:

                    return false; // ERROR
            }
        }
    }
}
