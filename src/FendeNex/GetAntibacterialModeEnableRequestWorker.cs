using System.CodeDom.Compiler;
using System.Linq;
using System.Windows.Forms;

namespace FendeNex
{
  /// <summary>
  /// Provides a setting request worker to read device settings.
  /// </summary>
  internal class GetAntibacterialModeEnableRequestWorker : GetSettingRequestWorker
  {         
    /// <summary>
    /// Holds the device settings.
    /// </summary>
    private DeviceSettings settings;

    /// <summary>
    /// Initializes a new instance of the GetAntibacterialModeEnableRequestWorker class.
    /// </summary>
    /// <param name="newRetryAttempts">Specifies the number of SECONDS until the request times out, if no response is received.</param>
    /// <param name="newCallback">Reference to a ProgressChangeEventHandler to be used to communicate with the caller.</param>
    /// <param name="newSettings">Specifies the device settings.</param>
    public GetAntibacterialModeEnableRequestWorker(int newRetryAttempts, System.ComponentModel.ProgressChangedEventHandler newCallback, DeviceSettings newSettings) 
      : base(newRetryAttempts, newCallback)
    {
      this.settings = newSettings;

      // Id 13 matches the antibacterial enable record in the apply payload.
      base.SettingIndex = SettingIndexes.ANTIBACTERIAL_ENABLE;

      Worker.RunWorkerAsync();
    }

    /// <summary>
    /// Provides a result callback method to handle the response of the device
    /// to this request.
    /// </summary>
    /// <param name="result">Specifies the result of the request.</param>
    /// <param name="data">Specifies the request data, if the response was sucessfull.</param>
    /// <returns>True if the device response was sucessfully handled; false, otherwise.</returns>
    public override bool ResultCallback(GetSettingRequestWorker.GetSettingRequestResults result, byte[] data)
    {
      switch (result)
      {
        case GetSettingRequestWorker.GetSettingRequestResults.RESPONSE_RECEIVED:
          bool value;

          // An enable reply is two bytes, the echoed id 0x0D and one value byte, so only one byte
          // goes to TryParse.
          if (data.Length == 2 &&
              data[0] == SettingIndexes.ANTIBACTERIAL_ENABLE &&
              AntibacterialModeEnableSetting.TryParse(data.Skip(1).Take(1).ToArray(), out value))
          {
            this.settings.AntibacterialModeEnable.Value = value;

            // The progress codes are 813xx, where 00 means read, 01 means rejected and 02 means
            // timed out.
            Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_SUCCESS, this.settings);

            return true;
          }

          // Returning false leaves the stored enable unchanged.
          return false;

        case GetSettingRequestWorker.GetSettingRequestResults.REQUEST_REJECTED:
          Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_FAIL_REJECTED);
          return true;

        case GetSettingRequestWorker.GetSettingRequestResults.REQUEST_TIMEDOUT:
          Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_FAIL_TIMED_OUT);
          return true;
      }

      return false;
    }
  }
}
