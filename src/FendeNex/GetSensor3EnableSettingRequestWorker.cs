using System.CodeDom.Compiler;
using System.Linq;
using System.Windows.Forms;

namespace FendeNex
{
  /// <summary>
  /// Provides a setting request worker to read device settings.
  /// </summary>
  internal class GetSensor3EnableSettingRequestWorker : GetSettingRequestWorker
  {         
    /// <summary>
    /// Holds the device settings.
    /// </summary>
    private DeviceSettings settings;

    /// <summary>
    /// Initializes a new instance of the GetSensor3EnableSettingRequestWorker class.
    /// </summary>
    /// <param name="newRetryAttempts">Specifies the number of SECONDS until the request times out, if no response is received.</param>
    /// <param name="newCallback">Reference to a ProgressChangeEventHandler to be used to communicate with the caller.</param>
    /// <param name="newSettings">Specifies the device settings.</param>
    public GetSensor3EnableSettingRequestWorker(int newRetryAttempts, System.ComponentModel.ProgressChangedEventHandler newCallback, DeviceSettings newSettings) 
      : base(newRetryAttempts, newCallback)
    {
      this.settings = newSettings;

      // Id 6 is sensor enable index 2, and ids 4 to 6 map to SensorEnable[0] through [2].
      base.SettingIndex = SettingIndexes.SENSOR3_ENABLE;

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

          // An enable reply is two bytes, the echoed id 0x06 and one value byte.
          if (data.Length == 2 &&
              data[0] == SettingIndexes.SENSOR3_ENABLE &&
              SensorEnableSetting.TryParse(data.Skip(1).Take(1).ToArray(), out value))
          {
            this.settings.SensorEnable[2].Value = value;

            // The progress codes are 806xx, where 00 means read, 01 means rejected and 02 means
            // timed out.
            Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_SUCCESS, this.settings);

            return true;
          }

          // Returning false leaves SensorEnable[2] unchanged.
          return false;

        case GetSettingRequestWorker.GetSettingRequestResults.REQUEST_REJECTED:
          Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_FAIL_REJECTED);
          return true;

        case GetSettingRequestWorker.GetSettingRequestResults.REQUEST_TIMEDOUT:
          Worker.ReportProgress(RequestEvents.REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_FAIL_TIMED_OUT);
          return true;
      }

      return false;
    }
  }
}
