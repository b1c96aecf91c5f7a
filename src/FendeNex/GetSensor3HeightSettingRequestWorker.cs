/*
 * Reads the third sensor's height as a ushort. The base loop sends GET_SETTING with this index,
 * retries on timeout and forwards replies here. A matching three-byte reply is parsed and stored
 * in element 2 of SensorHeight in the shared DeviceSettings, and then success is reported with
 * that object. A rejection or final timeout reports a failure event instead.
 */
using System.ComponentModel;
using System.Linq;

namespace FendeNex
{
    class GetSensor3HeightSettingRequestWorker : GetSettingRequestWorker
    {
        private DeviceSettings settings;

        public GetSensor3HeightSettingRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings newSettings) : base(newRetryAttempts, newCallback)
        {
            settings = newSettings;

            // This is set before RunWorkerAsync so that the first request already carries this
            // index.
            SettingIndex = SettingIndexes.SENSOR3_HEIGHT;

            Worker.RunWorkerAsync();
        }

        public override bool ResultCallback(GetSettingRequestResults result, byte[] data)
        {
            switch (result)
            {
                case GetSettingRequestResults.RESPONSE_RECEIVED:

                    // The expected layout is the index, then two height bytes. For
                    // {SENSOR3_HEIGHT, b1, b2}, TryParse receives {b1, b2}. A shorter, longer or
                    // mismatched reply returns false and the worker keeps waiting.
                    if (data.Length == 3 &&
                        data[0] == SettingIndexes.SENSOR3_HEIGHT &&
                        SensorHeightSetting.TryParse(data.Skip(1).Take(2).ToArray(), out ushort sensorHeightSettingValue))
                    {
                        // Element 2 holds sensor 3 in the zero-based height array.
                        settings.SensorHeight[2].Value = sensorHeightSettingValue;

                        // In the settings chain, this success event is what starts the freeze
                        // protection enable read.
                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_SUCCESS, settings);  // REQUEST GET_FREEZE_PROTECTION_ENABLE_REQUEST_WORKER SETTING

                        return true;
                    }

                    return false;  // CONTINUE RECEIVING REQUEST RESPONSE

                case GetSettingRequestResults.REQUEST_REJECTED:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_FAIL_REJECTED);  // REQUEST REJECTED

                    return true; // FINISH THIS REQUEST

                case GetSettingRequestResults.REQUEST_TIMEDOUT:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_FAIL_TIMED_OUT);  // REQUEST TIMEDOUT

                    return true; // FINISH THIS REQUEST

                default:

                    return false; // ERROR
            }
        }
    }
}
