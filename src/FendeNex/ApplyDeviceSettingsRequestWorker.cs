using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace FendeNex
{
  /// <summary>
  /// Provides a request worker to apply the device settings.
  /// </summary>
  internal class ApplyDeviceSettingsRequestWorker : RequestWorker
  {
    /// <summary>
    /// Provides a list of results the request can end with.
    /// </summary>
    public enum EncryptableRequestResults
    {
      RESPONSE_RECEIVED = 0,
      REQUEST_REJECTED,
      REQUEST_TIMEDOUT
    }

    /// <summary>
    /// Provides a list of states that the request uses.
    /// </summary>
    private static class States
    {
      public const int SEND_REQUEST = 0;
      public const int WAIT_RESPONSE = 1;
      public const int REQUEST_FINISHED = 2;
    }
    
    /// <summary>
    /// Holds the current device settings.
    /// </summary>
    private DeviceSettings currentSettings;
    
    /// <summary>
    /// Holds the new device settings.
    /// </summary>
    private DeviceSettings newSettings;
    
    /// <summary>
    /// Holds the number of SECONDS until the request times out, if no response is received.
    /// </summary>
    private int timeoutSeconds;
    
    /// <summary>
    /// Holds the payload to transmit with the message.
    /// </summary>
    private byte[] payload;

    /// <summary>
    /// Initializes a new instance of the ApplyDeviceSettingsRequestWorker class.
    /// </summary>
    /// <param name="newTimeoutSeconds">Specifies the number of SECONDS until the request times out, if no response is received.</param>
    /// <param name="newCallback">Reference to a ProgressChangeEventHandler to be used to communicate with the caller.</param>
    /// <param name="newDeviceSettings">Specifies the new device settings.</param>
    /// <param name="currentDeviceSettings">Specifies the current device settings.</param>
    public ApplyDeviceSettingsRequestWorker(int newTimeoutSeconds, System.ComponentModel.ProgressChangedEventHandler newCallback, DeviceSettings newDeviceSettings, DeviceSettings currentDeviceSettings) 
      : base(0x01, newCallback)
    {
      // bufferOffset is the write position in payload and always equals the number of bytes
      // written so far; every block below advances it by the size of its record.
      int bufferOffset = 0;

      //
      // Init variables.
      //
      this.timeoutSeconds = newTimeoutSeconds;
      this.currentSettings = currentDeviceSettings;
      this.newSettings = newDeviceSettings;
      // The buffer starts at three bytes, sized for one id-plus-two-byte record. Three-byte blocks
      // only grow it when bufferOffset is not zero, because the first such record fits in this
      // initial allocation.
      this.payload = new byte[3];

      //
      // Build the payload, try to fit in all the parameters,
      // Only sending changed parameters.
      //
      if (this.currentSettings.HeaterPower.Value != newDeviceSettings.HeaterPower.Value)
      {
        this.payload[bufferOffset++] = SettingIndexes.HEATER_POWER;
        this.payload[bufferOffset++] = newDeviceSettings.HeaterPower.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.HeaterPower.Bytes[1];
      }

      // Bytes[0] and Bytes[1] are copied in the order the setting exposes them, so the byte order
      // on the wire is whatever Bytes returns.
      if (this.currentSettings.HeaterVolume.Value != newDeviceSettings.HeaterVolume.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.HEATER_VOLUME;
        this.payload[bufferOffset++] = newDeviceSettings.HeaterVolume.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.HeaterVolume.Bytes[1];
      }

      if (this.currentSettings.HeaterHeight.Value != newDeviceSettings.HeaterHeight.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.HEATER_HEIGHT;
        this.payload[bufferOffset++] = newDeviceSettings.HeaterHeight.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.HeaterHeight.Bytes[1];
      }

      if (this.currentSettings.TemperatureHysteresis.Value != newDeviceSettings.TemperatureHysteresis.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.TEMPERATURE_HYSTERESIS;
        this.payload[bufferOffset++] = newDeviceSettings.TemperatureHysteresis.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.TemperatureHysteresis.Bytes[1];
      }
      
      // One-byte records resize in both branches. When this is the first record, the three-byte
      // buffer is cut to exactly two bytes so that no padding byte is sent after the enable value.
      if (this.currentSettings.SensorEnable[0].Value != newDeviceSettings.SensorEnable[0].Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 2);
        }
        else
        {
          Array.Resize<byte>(ref this.payload, 2);
        }

        this.payload[bufferOffset++] = SettingIndexes.SENSOR1_ENABLE;
        this.payload[bufferOffset++] = newDeviceSettings.SensorEnable[0].Bytes[0];
      }
      
      if (this.currentSettings.SensorEnable[1].Value != newDeviceSettings.SensorEnable[1].Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 2);
        }
        else
        {
          Array.Resize<byte>(ref this.payload, 2);
        }

        this.payload[bufferOffset++] = SettingIndexes.SENSOR2_ENABLE;
        this.payload[bufferOffset++] = newDeviceSettings.SensorEnable[1].Bytes[0];
      }
      
      if (this.currentSettings.SensorEnable[2].Value != newDeviceSettings.SensorEnable[2].Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 2);
        }
        else
        {
          Array.Resize<byte>(ref this.payload, 2);
        }

        this.payload[bufferOffset++] = SettingIndexes.SENSOR3_ENABLE;
        this.payload[bufferOffset++] = newDeviceSettings.SensorEnable[2].Bytes[0];
      }
      
      if (this.currentSettings.SensorHeight[0].Value != newDeviceSettings.SensorHeight[0].Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.SENSOR1_HEIGHT;
        this.payload[bufferOffset++] = newDeviceSettings.SensorHeight[0].Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.SensorHeight[0].Bytes[1];
      }
      
      if (this.currentSettings.SensorHeight[1].Value != newDeviceSettings.SensorHeight[1].Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.SENSOR2_HEIGHT;
        this.payload[bufferOffset++] = newDeviceSettings.SensorHeight[1].Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.SensorHeight[1].Bytes[1];
      }
      
      if (this.currentSettings.SensorHeight[2].Value != newDeviceSettings.SensorHeight[2].Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.SENSOR3_HEIGHT;
        this.payload[bufferOffset++] = newDeviceSettings.SensorHeight[2].Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.SensorHeight[2].Bytes[1];
      }
      
      // Freeze protection enable uses the same two-byte record shape as the sensor enables, with
      // id 10.
      if (this.currentSettings.FreezeProtectionEnable.Value != newDeviceSettings.FreezeProtectionEnable.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 2);
        }
        else
        {
          Array.Resize<byte>(ref this.payload, 2);
        }

        this.payload[bufferOffset++] = SettingIndexes.FREEZE_PROTECTION_ENABLE;
        this.payload[bufferOffset++] = newDeviceSettings.FreezeProtectionEnable.Bytes[0];
      }
      
      if (this.currentSettings.FreezeProtectionTemperature.Value != newDeviceSettings.FreezeProtectionTemperature.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.FREEZE_PROTECTION_TEMPERATURE;
        this.payload[bufferOffset++] = newDeviceSettings.FreezeProtectionTemperature.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.FreezeProtectionTemperature.Bytes[1];
      }
      
      // The dry-run enable uses id 12 and the antibacterial enable uses id 13. Both are one-byte
      // records.
      if (this.currentSettings.NoWaterProtectionEnable.Value != newDeviceSettings.NoWaterProtectionEnable.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 2);
        }
        else
        {
          Array.Resize<byte>(ref this.payload, 2);
        }

        this.payload[bufferOffset++] = SettingIndexes.NO_WATER_PROTECTION_ENABLE;
        this.payload[bufferOffset++] = newDeviceSettings.NoWaterProtectionEnable.Bytes[0];
      }
      
      if (this.currentSettings.AntibacterialModeEnable.Value != newDeviceSettings.AntibacterialModeEnable.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 2);
        }
        else
        {
          Array.Resize<byte>(ref this.payload, 2);
        }

        this.payload[bufferOffset++] = SettingIndexes.ANTIBACTERIAL_ENABLE;
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModeEnable.Bytes[0];
      }
      
      if (this.currentSettings.AntibacterialModeTemperature.Value != newDeviceSettings.AntibacterialModeTemperature.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.ANTIBACTERIAL_TEMPERATURE;
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModeTemperature.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModeTemperature.Bytes[1];
      }
      
      if (this.currentSettings.AntibacterialModePeriod.Value != newDeviceSettings.AntibacterialModePeriod.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.ANTIBACTERIAL_PERIOD;
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModePeriod.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModePeriod.Bytes[1];
      }
      
      if (this.currentSettings.AntibacterialModeHoldTime.Value != newDeviceSettings.AntibacterialModeHoldTime.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.ANTIBACTERIAL_HOLD_TIME;
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModeHoldTime.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.AntibacterialModeHoldTime.Bytes[1];
      }
      
      if (this.currentSettings.MinimumTemperatureManualMode.Value != newDeviceSettings.MinimumTemperatureManualMode.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.MANUAL_MINIMUM_TEMPERATURE;
        this.payload[bufferOffset++] = newDeviceSettings.MinimumTemperatureManualMode.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.MinimumTemperatureManualMode.Bytes[1];
      }

      if (this.currentSettings.MaximumTemperatureManualMode.Value != newDeviceSettings.MaximumTemperatureManualMode.Value)
      {
        //
        // If this is not the first sub-command, resize the array.
        //
        if (bufferOffset != 0)
        {
          Array.Resize<byte>(ref this.payload, this.payload.Length + 3);
        }

        this.payload[bufferOffset++] = SettingIndexes.MANUAL_MAXIMUM_TEMPERATURE;
        this.payload[bufferOffset++] = newDeviceSettings.MaximumTemperatureManualMode.Bytes[0];
        this.payload[bufferOffset++] = newDeviceSettings.MaximumTemperatureManualMode.Bytes[1];
      }

      // When no setting changed, the three initial bytes would go out as heater power 0; the
      // payload keeps only the records written.
      Array.Resize<byte>(ref this.payload, bufferOffset);

      // The handler is attached before RunWorkerAsync because the background work starts at once
      // and would otherwise run with no DoWork handler.
      Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Tick);
      Worker.RunWorkerAsync();
    }

    /// <summary>
    /// Provides the logic for the back ground worker.
    /// </summary>
    /// <param name="sender">Specifies the object that rose the event.</param>
    /// <param name="e">Specifies a DoWorkEventArgs instance that holds the event data.</param>
    private void Tick(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Each pass reads at most one ready message, then advances the state machine once, then
      // sleeps 10 ms. The loop runs until IsBusy turns false.
      while (IsBusy)
      {
        //
        // Process the next availalbe message. No linq here, because
        // of performance reasons.
        //
        int messageIndex;

        if (Protocol.HasReadyMessage(out messageIndex))
        {
          switch (Protocol.GetCodeOfOperation(messageIndex))
          {
            // A message counts as an acknowledgement only while the worker is waiting, and only if
            // its two data bytes decode to 0x0A, the operation code used when the request was
            // sent. An ack for some other operation is ignored, and the wait continues.
            case CodesOfOperation.ACK:
              if (this.State == ApplyDeviceSettingsRequestWorker.States.WAIT_RESPONSE)
              {
                byte[] data = Protocol.GetData(messageIndex);

                if (data != null && data.Length == 2 && CodesOfOperation.SET_SETTINGS == BitConverter.ToUInt16(data, 0))
                {
                  //
                  // Report ACK status change.
                  //
                  Worker.ReportProgress(RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_SUCCESS, this.newSettings);

                  ChangeState(ApplyDeviceSettingsRequestWorker.States.REQUEST_FINISHED, 0);
                }
              }
              break;

            // A rejection is matched the same way, against operation 0x0A, and is reported as 1001
            // with no settings attached.
            case CodesOfOperation.NACK:
              if (this.State == ApplyDeviceSettingsRequestWorker.States.WAIT_RESPONSE)
              {
                byte[] data = Protocol.GetData(messageIndex);

                if (data != null && data.Length == 2 && CodesOfOperation.SET_SETTINGS == BitConverter.ToUInt16(data, 0))
                {
                  //
                  // Report NA status change.
                  //
                  Worker.ReportProgress(RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_REJECTED);

                  ChangeState(ApplyDeviceSettingsRequestWorker.States.REQUEST_FINISHED, 0);
                }
              }
              break;
              
            default:
              break;
          }

          // The buffer is released for every ready message, including codes that are not handled,
          // so that slots are not leaked.
          Protocol.ReleaseInstance(messageIndex);
        }

        //
        // Process state machine.
        //
        switch (State)
        {
          case ApplyDeviceSettingsRequestWorker.States.SEND_REQUEST:
            // The message is built on each entry into SEND_REQUEST, so a retry through
            // ResetRequest resends the same payload.
            byte[] message = Protocol.CreateMessage(CodesOfOperation.SET_SETTINGS, this.payload);
            
            //
            // Report REQUEST progress.
            //
            Worker.ReportProgress(RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL, message);

            ChangeState(ApplyDeviceSettingsRequestWorker.States.WAIT_RESPONSE, (uint)this.timeoutSeconds);
            break;

          case ApplyDeviceSettingsRequestWorker.States.WAIT_RESPONSE:
            // ResetRequest(true) is tried first. A timeout is reported as 1002 only when it
            // returns false.
            if (IsTimedOut && !ResetRequest(true))
            {
              //
              // Report TIMEOUT status change.
              //
              Worker.ReportProgress(RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_TIMED_OUT);
              
              ChangeState(ApplyDeviceSettingsRequestWorker.States.REQUEST_FINISHED, 0);
            }
            break;
            
          case ApplyDeviceSettingsRequestWorker.States.REQUEST_FINISHED:
            // Dispose is called from inside the loop; the loop ends once IsBusy becomes false.
            Dispose();
            break;

          default:
            break;
        }

        System.Threading.Thread.Sleep(10);
      }
    }
  }
}
