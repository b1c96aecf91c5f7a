using System.ComponentModel;
using System.Threading;

namespace FendeNex
{
    class ReadDeviceSettingsRequestWorker : RequestWorker
    {
        private readonly int retryAttempts;

        private RequestWorker activeRequestWorkers;


        /// <summary>
        /// ReadDeviceSettingsRequestWorker class constructor, decomposed logic for reading device setting.
        /// </summary>
        /// <param name="newRetryAttempts">Attempt counter for resending a request</param>
        /// <param name="newCallback">Callback to get a progress</param>
        /// <param name="deviceSettings">The structure that needs to be filled with settings</param>
        public ReadDeviceSettingsRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback, DeviceSettings deviceSettings) : base(1, newCallback)
        {
            retryAttempts = newRetryAttempts;

            //  INITIALLY CALL THE HEATER POWER REQUEST

            activeRequestWorkers = new GetHeaterPowerSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), deviceSettings);

            Worker.DoWork += Tick;
            Worker.RunWorkerAsync();
        }

        public override void ProcessReceivedData(byte[] newData)
        {
            // PROCESSING NEW DATA BY ACTIVE REQUEST

            if (activeRequestWorkers != null)
            {
                activeRequestWorkers.ProcessReceivedData(newData);
            }
        }


        /// <summary>
        /// Wait it ends
        /// </summary>
        private void Tick(object sender, DoWorkEventArgs e)
        {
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
            switch (e.ProgressPercentage)
            {
                case 100050:

                    Worker.ReportProgress(100050, e.UserState);  // SEND REQUEST MESSAGE

					break;


                case 80000: activeRequestWorkers = new GetHeaterVolumeSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80100: activeRequestWorkers = new GetHeaterHeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80200: activeRequestWorkers = new GetTemperatureHyteresisSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80300: activeRequestWorkers = new GetSensor1EnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80400: activeRequestWorkers = new GetSensor2EnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80500: activeRequestWorkers = new GetSensor3EnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80600: activeRequestWorkers = new GetSensor1HeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80700: activeRequestWorkers = new GetSensor2HeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80800: activeRequestWorkers = new GetSensor3HeightSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 80900: activeRequestWorkers = new GetFreezeProtectionEnableRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81000: activeRequestWorkers = new GetFreezeProtectionTemperatureSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81100: activeRequestWorkers = new GetNoWaterProtectionEnableSettingRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81200: activeRequestWorkers = new GetAntibacterialModeEnableRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81300: activeRequestWorkers = new GetAntibacterialModeTemperatureRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81400: activeRequestWorkers = new GetAntibacterialModePeriodRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81500: activeRequestWorkers = new GetAntibacterialModeHoldTimeRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81600: activeRequestWorkers = new GetManualModeMinTempRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;
                case 81700: activeRequestWorkers = new GetManualModeMaxTempRequestWorker(retryAttempts, new ProgressChangedEventHandler(RequestCallback), e.UserState as DeviceSettings); break;

                case 81800:

                    Worker.ReportProgress(100100, e.UserState);  // SAVE RECEIVED SETTINGS

                    Dispose();

                    break;

                default:

                    Worker.ReportProgress(e.ProgressPercentage);  // IN CASE OF INTERNAL ERROR THE REASON IS REPORTED

                    Dispose();

					break;
            }
        }
    }
}
