/*
 * Reads the temperature hysteresis setting. The base loop sends one GET_SETTING request and
 * resends it on timeout. TryParse turns the two value bytes of a matching reply into a double,
 * which is stored in the shared DeviceSettings before success is reported. A rejection and a final
 * timeout are reported as separate failure events.
 */
using System.ComponentModel;
using System.Linq;

namespace FendeNex
{
    class GetTemperatureHyteresisSettingRequestWorker : GetSettingRequestWorker
    {
        private DeviceSettings settings;

        public GetTemperatureHyteresisSettingRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings newSettings) : base(newRetryAttempts, newCallback)
        {
            settings = newSettings;

            // This is assigned before the worker starts, because the base send step reads the
            // index on its first loop pass.
            SettingIndex = SettingIndexes.TEMPERATURE_HYSTERESIS;

            Worker.RunWorkerAsync();
        }

        public override bool ResultCallback(GetSettingRequestResults result, byte[] data)
        {
            switch (result)
            {
                case GetSettingRequestResults.RESPONSE_RECEIVED:

                    // The reply must be three bytes: the echoed index, then two value bytes. Only
                    // those two value bytes are parsed. Any other reply returns false, so the
                    // request stays open.
                    if (data.Length == 3 &&
                        data[0] == SettingIndexes.TEMPERATURE_HYSTERESIS &&
                        TemperatureHysteresisSetting.TryParse(data.Skip(1).Take(2).ToArray(), out double temperatureHysteresisValue))
                    {
                        // The same settings object is reported below, so the next worker in the
                        // chain fills the same instance.
                        settings.TemperatureHysteresis.Value = temperatureHysteresisValue;

                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_SUCCESS, settings);  // REQUEST SENSOR_ENABLE_REQUEST_WORKER SETTING

                        return true;
                    }

                    return false;  // CONTINUE RECEIVING REQUEST RESPONSE

                case GetSettingRequestResults.REQUEST_REJECTED:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_REJECTED);  // REQUEST REJECTED

                    return true; // FINISH THIS REQUEST

                case GetSettingRequestResults.REQUEST_TIMEDOUT:

                    // With 3 retry attempts, the base sends the request three times and waits 10
                    // one-second timer ticks after each send before this is reported.
                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_TIMED_OUT);  // REQUEST TIMEDOUT

                    return true; // FINISH THIS REQUEST

                default:

                    return false; // ERROR
            }
        }
    }
}
