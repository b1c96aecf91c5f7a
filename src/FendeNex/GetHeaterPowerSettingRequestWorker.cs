/*
 * Reads the heater power setting from the device. The base GET_SETTING loop sends the index and
 * passes each PROV_SETTING reply, NACK or final timeout to ResultCallback. ResultCallback stores
 * the value in the shared DeviceSettings and reports the outcome to the caller's callback.
 */
using System.ComponentModel;
using System.Linq;

namespace FendeNex
{
    class GetHeaterPowerSettingRequestWorker : GetSettingRequestWorker
    {
        private DeviceSettings settings;

        public GetHeaterPowerSettingRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings newSettings) : base(newRetryAttempts, newCallback)
        {
            settings = newSettings;

            // This must be set before RunWorkerAsync, because the base constructor sets the index
            // to 0 and the send step reads it on the first loop pass.
            SettingIndex = SettingIndexes.HEATER_POWER;

            Worker.RunWorkerAsync();
        }

        public override bool ResultCallback(GetSettingRequestResults result, byte[] data)
        {
            switch (result)
            {
                case GetSettingRequestResults.RESPONSE_RECEIVED:

                    // A valid reply has three bytes: the echoed index, then two value bytes. For
                    // {index, b1, b2}, TryParse receives {b1, b2}. Any other shape returns false,
                    // so the base keeps waiting and may resend after a timeout.
                    if (data.Length == 3 &&
                        data[0] == SettingIndexes.HEATER_POWER &&
                        HeaterPowerSetting.TryParse(data.Skip(1).Take(2).ToArray(), out ushort heaterPowerSettingValue))
                    {
                        settings.HeaterPower.Value = heaterPowerSettingValue;

                        // The settings object is sent as UserState so that the chain reader can
                        // hand the same object to its next worker.
                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_HEATER_POWER_SETTING_SUCCESS, settings);  // REQUEST HEATER_VOLUME_SETTING_REQUEST_WORKER SETTING

                        return true;
                    }

                    return false;  // CONTINUE RECEIVING REQUEST RESPONSE

                case GetSettingRequestResults.REQUEST_REJECTED:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_HEATER_POWER_SETTING_FAIL_REJECTED);  // REQUEST REJECTED

                    return true; // FINISH THIS REQUEST

                case GetSettingRequestResults.REQUEST_TIMEDOUT:

                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_HEATER_POWER_SETTING_FAIL_TIMED_OUT);  // REQUEST TIMEDOUT

                    return true; // FINISH THIS REQUEST

                default:

                    return false; // ERROR
            }
        }
    }
}
