/*
 * Reads whether the first sensor is enabled. The base loop sends GET_SETTING with this index and
 * resends on timeout. ResultCallback accepts only a two-byte reply that echoes the same index, and
 * it stores the flag in element 0 of SensorEnable in the shared settings. A rejection and
 * exhausted retries each report their own failure event.
 */
using System.ComponentModel;
using System.Linq;

namespace FendeNex
{
    class GetSensor1EnableSettingRequestWorker : GetSettingRequestWorker
    {
        private DeviceSettings settings;

        public GetSensor1EnableSettingRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings newSettings) : base(newRetryAttempts, newCallback)
        {
            settings = newSettings;

            // This is set before RunWorkerAsync below, because the base send step reads the index
            // on its first pass.
            SettingIndex = SettingIndexes.SENSOR1_ENABLE;

            Worker.RunWorkerAsync();
        }
        public override bool ResultCallback(GetSettingRequestResults result, byte[] data)
        {
            switch (result)
            {
                case GetSettingRequestResults.RESPONSE_RECEIVED:

                    // Example: the reply {SENSOR1_ENABLE, f} passes {f} to TryParse. A reply for
                    // another index returns false, so the worker keeps waiting instead of
                    // finishing.
                    if (data.Length == 2 &&
                        data[0] == SettingIndexes.SENSOR1_ENABLE &&
                        SensorEnableSetting.TryParse(data.Skip(1).Take(1).ToArray(), out bool sensorEnableSettingValue))
                    {
                        // Element 0 of the array is sensor 1; sensor 2 uses element 1.
                        settings.SensorEnable[0].Value = sensorEnableSettingValue;

                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_SUCCESS, settings);  // REQUEST SENSOR_2_ENABLE SETTING

                        return true;
                    }

                    return false;  // CONTINUE RECEIVING REQUEST RESPONSE

                case GetSettingRequestResults.REQUEST_REJECTED:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_FAIL_REJECTED);  // REQUEST REJECTED

                    return true; // FINISH THIS REQUEST

                case GetSettingRequestResults.REQUEST_TIMEDOUT:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_FAIL_TIMED_OUT);  // REQUEST TIMEDOUT

                    return true; // FINISH THIS REQUEST

                default:

                    return false; // ERROR
            }
        }
    }
}
