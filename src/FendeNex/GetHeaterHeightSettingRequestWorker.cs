using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows.Forms;

namespace FendeNex
{
  /// <summary>
  /// Provides a setting request worker to read device settings.
  /// </summary>
  internal class GetHeaterHeightSettingRequestWorker : GetSettingRequestWorker
  {         
    /// <summary>
    /// Holds the device settings.
    /// </summary>
    private DeviceSettings settings;

    /// <summary>
    /// Initializes a new instance of the GetHeaterHeightSettingRequestWorker class.
    /// </summary>
    /// <param name="newRetryAttempts">Specifies the number of SECONDS until the request times out, if no response is received.</param>
    /// <param name="newCallback">Reference to a ProgressChangeEventHandler to be used to communicate with the caller.</param>
    /// <param name="newSettings">Specifies the device settings.</param>
    public GetHeaterHeightSettingRequestWorker(int newRetryAttempts, System.ComponentModel.ProgressChangedEventHandler newCallback, DeviceSettings newSettings) 
      : base(newRetryAttempts, newCallback)
    {
      this.settings = newSettings;

      // Id 2 matches the heater height record in the apply payload.
      base.SettingIndex = SettingIndexes.HEATER_HEIGHT;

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
          UInt16 value;

          // The reply must be three bytes, echo id 0x02 and carry a two-byte unsigned value.
          if (data.Length == 3 &&
              data[0] == SettingIndexes.HEATER_HEIGHT &&
              HeaterHeightSetting.TryParse(data.Skip(1).Take(2).ToArray(), out value))
          {
            this.settings.HeaterHeight.Value = value;

            // The progress codes are 802xx, where 00 means read, 01 means rejected and 02 means
            // timed out.
            Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_SUCCESS, this.settings);

            return true;
          }

          // Returning false leaves the stored height unchanged.
          return false;

        case GetSettingRequestWorker.GetSettingRequestResults.REQUEST_REJECTED:
          Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_FAIL_REJECTED);
          return true;

        case GetSettingRequestWorker.GetSettingRequestResults.REQUEST_TIMEDOUT:
          Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_FAIL_TIMED_OUT);
          return true;
      }

      return false;
    }
  }
}
