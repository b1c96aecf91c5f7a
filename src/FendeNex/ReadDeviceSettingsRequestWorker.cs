/*
 * Reads every device setting in a fixed order by running one single-setting worker at a time. Each
 * worker reports to RequestCallback. A success event there creates the worker for the next setting
 * and hands it the same DeviceSettings object. Outgoing messages are relayed upward, and received
 * bytes are forwarded to whichever worker is active. The chain ends with an overall success event
 * after the manual mode maximum temperature, or with the first failure event, and both cases
 * dispose this worker.
 */
using System.ComponentModel;
using System.Threading;

namespace FendeNex
{
    class ReadDeviceSettingsRequestWorker : RequestWorker
    {
        /// <summary>
        /// This is the retry count for each single-setting worker; the base class is given 1
        /// because this worker never sends requests itself.
        /// </summary>
        private readonly int retryAttempts;

        /// <summary>
        /// This is the only worker that receives incoming bytes. It is replaced on each success, so
        /// at most one setting read is in progress.
        /// </summary>
        private RequestWorker activeRequestWorker;


        /// <summary>
        /// ReadDeviceSettingsRequestWorker class constructor, decomposed logic for reading device setting.
        /// </summary>
        /// <param name="newRetryAttempts">Attempt counter for resending a request</param>
        /// <param name="newCallback">Callback to get a progress</param>
        /// <param name="deviceSettings">The structure that needs to be filled with settings</param>
        public ReadDeviceSettingsRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings deviceSettings) : base(1, newCallback)
        {
            // This is stored before the first worker is created, because that worker and every
            // later one are built with this count.
            retryAttempts = newRetryAttempts;

            //  INITIALLY CALL THE HEATER POWER REQUEST

            activeRequestWorker = new GetHeaterPowerSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), deviceSettings);

            // The loop only waits, but it keeps this BackgroundWorker running so that its
            // ReportProgress calls below reach the caller until Dispose clears IsBusy.
            Worker.DoWork += Tick;
            Worker.RunWorkerAsync();
        }

        public override void ProcessReceivedData(byte[] newData)
        {
            // PROCESSING NEW DATA BY ACTIVE REQUEST

            if (activeRequestWorker != null)
            {
                // Each RequestWorker builds its own CommunicationProtocol, so bytes must reach the
                // active worker's parser to be decoded there.
                activeRequestWorker.ProcessReceivedData(newData);
            }
        }


        /// <summary>
        /// Wait it ends
        /// </summary>
        private void Tick(object sender, DoWorkEventArgs e)
        {
            // IsBusy becomes false only when Dispose is called from RequestCallback, on overall
            // success or on a failure.
            while (IsBusy)
            {
                Thread.Sleep(10);
            }
        }


        /// <summary>
        /// RequestCallback
        /// </summary>
        private void RequestCallback(object sender, ProgressChangedEventArgs e)
        {
            // The progress value is the event code from the active single-setting worker.
            switch (e.ProgressPercentage)
            {
                case RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL:

                    // Child workers cannot write to the serial link themselves, so their outgoing
                    // message bytes are passed up unchanged to the caller's callback.
                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL, e.UserState);  // SEND REQUEST MESSAGE

					break;


                // Each success case starts the next setting's worker, which runs as soon as it is
                // constructed. UserState carries the DeviceSettings that the finished worker
                // filled in.
                case RequestEvents.REQUEST_EVENT_GET_HEATER_POWER_SETTING_SUCCESS: activeRequestWorker = new GetHeaterVolumeSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_HEATER_VOLUME_SETTING_SUCCESS: activeRequestWorker = new GetHeaterHeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_SUCCESS: activeRequestWorker = new GetTemperatureHyteresisSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_SUCCESS: activeRequestWorker = new GetSensor1EnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_SUCCESS: activeRequestWorker = new GetSensor2EnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                // After the three enable flags, the chain moves on to the three sensor heights in
                // the same sensor order.
                case RequestEvents.REQUEST_EVENT_GET_SENSOR2_ENABLE_SETTING_SUCCESS: activeRequestWorker = new GetSensor3EnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_SUCCESS: activeRequestWorker = new GetSensor1HeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_SENSOR1_HEIGHT_SETTING_SUCCESS: activeRequestWorker = new GetSensor2HeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_SENSOR2_HEIGHT_SETTING_SUCCESS: activeRequestWorker = new GetSensor3HeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_SUCCESS: activeRequestWorker = new GetFreezeProtectionEnableRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_FREEZE_PROTECTION_ENABLE_SETTING_SUCCESS: activeRequestWorker = new GetFreezeProtectionTemperatureSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_FREEZE_PROTECTION_TEMPERATURE_SETTING_SUCCESS: activeRequestWorker = new GetNoWaterProtectionEnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_SUCCESS: activeRequestWorker = new GetAntibacterialModeEnableRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_SUCCESS: activeRequestWorker = new GetAntibacterialModeTemperatureRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING_SUCCESS: activeRequestWorker = new GetAntibacterialModePeriodRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_PERIOD_SETTING_SUCCESS: activeRequestWorker = new GetAntibacterialModeHoldTimeRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING_SUCCESS: activeRequestWorker = new GetManualModeMinTempRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case RequestEvents.REQUEST_EVENT_GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING_SUCCESS: activeRequestWorker = new GetManualModeMaxTempRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;

                // The manual mode maximum temperature is the last of the nineteen reads, so its
                // success ends the whole chain.
                case RequestEvents.REQUEST_EVENT_GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING_SUCCESS:

                    // The progress is reported before Dispose so that the worker loop is still
                    // running when the event is raised.
                    Worker.ReportProgress(RequestEvents.REQUEST_EVENT_READ_DEVICE_SETTINGS_SUCCESS, e.UserState);  // SAVE RECEIVED SETTINGS

                    // Dispose clears IsBusy, which ends the waiting loop in Tick.
                    Dispose();

                    break;

                default:

                    // This catches every event that is not handled above, including any child's
                    // rejection or timeout. The event code is passed on without a settings object,
                    // and the remaining reads are not started.
                    Worker.ReportProgress(e.ProgressPercentage);  // IN CASE OF INTERNAL ERROR THE REASON IS REPORTED

                    // Disposing here stops the chain at the first failed setting.
                    Dispose();

					break;
            }
        }
    }
}
