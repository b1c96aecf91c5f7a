/*
 * Runs a settings window for a controller reached over a serial port: it opens and closes the
 * port, reads the controller's settings into the form's fields, and validates edited fields before
 * sending them back. Connect creates a SerialInstance whose events arrive in SerialCallback, which
 * marks the connection, starts a debug listener and passes each received chunk to the listener and
 * to the request in flight. Request workers report through RequestCallback, which sends their
 * bytes over the port, logs to the console and ends the request on a result. StartRequest and
 * EndRequest track the single active worker, and UpdateControls derives the menu state from the
 * flags in parameters, so Apply is enabled only after a successful read. Light and dark themes
 * recolour the window and its menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using EvvoVik;
using FendeNex.Properties;

namespace FendeNex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Passed as the first argument of the read worker.
        /// </summary>
        private const int RETRY_ATTEMPTS = 3;
        /// <summary>
        /// Passed as the first argument of the apply worker.
        /// </summary>
        private const int APPLY_TIMEOUT_SECONDS = 30;

        /// <summary>
        /// Holds the connection and request flags that UpdateControls reads, plus the text or
        /// checked state of every settings field.
        /// </summary>
        private readonly FormParameters parameters = new FormParameters();

        /// <summary>
        /// Null while no port is open; the Connect handler uses this null test to choose between
        /// opening and closing, and the stopped and error events reset it to null.
        /// </summary>
        private SerialInstance serialInstance;
        /// <summary>
        /// Kept so the status line can name the open port.
        /// </summary>
        private string portName;
        private DebugMessageListenerRequestWorker debugListener;
        /// <summary>
        /// The one request in flight, or null when idle; received serial data is routed to it.
        /// </summary>
        private RequestWorker activeRequestWorker;
        /// <summary>
        /// The settings from the last successful read or apply, handed to the apply worker together
        /// with the new settings.
        /// </summary>
        private DeviceSettings deviceSettings;
        /// <summary>
        /// Background for text boxes whose text parses; Color.Empty keeps the system default, and
        /// ApplyTheme changes it so Mark restores the current theme's colour.
        /// </summary>
        private Color fieldColor = Color.Empty;

        public FormMain()
        {
            InitializeComponent();

            Text = "FendeNex " + Resources.BuildDate;
            toolStripStatusLabelBuildDate.Text = Resources.BuildDate;

            // At start nothing is connected, so Read and Apply are disabled and the status line
            // shows "-".
            UpdateControls();
        }

        //=============================================================================
        // The window's state decides what is enabled and what the status line shows
        //=============================================================================
        private void UpdateControls()
        {
            toolStripMenuItemConnect.Text = parameters.IsConnected ? Resources.StringDisconnect : Resources.StringConnect;
            toolStripMenuItemRead.Enabled = parameters.IsConnected && !parameters.HasActiveRequest;
            // Apply builds on Read's state, so it needs a connection, no request in flight and a
            // finished read; for example, while an apply is running HasActiveRequest is true and
            // both items are disabled.
            toolStripMenuItemApply.Enabled = toolStripMenuItemRead.Enabled && parameters.HasReadSettings;
            toolStripStatusLabelConnection.Text = Resources.StringCurrentConnection + " " + (parameters.IsConnected ? portName : "-");
        }

        //=============================================================================
        // Serial port: the list of the machine's ports, connect and disconnect
        //=============================================================================
        private void ToolStripMenuItemPort_DropDownOpening(object sender, EventArgs e)
        {
            // The list is rebuilt each time the menu opens, so newly attached ports appear;
            // clearing first keeps the names from being added twice.
            toolStripComboBoxPort.Items.Clear();
            toolStripComboBoxPort.Items.AddRange(SerialPort.GetPortNames());
        }

        private void ToolStripMenuItemConnect_Click(object sender, EventArgs e)
        {
            if (serialInstance == null)
            {
                try
                {
                    // The port is whatever text the combo box holds, chosen from the list or
                    // typed.
                    portName = toolStripComboBoxPort.Text;
                    // Creating the instance does not set IsConnected; that waits for the started
                    // event in SerialCallback.
                    serialInstance = new SerialInstance(portName, SerialCallback);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Resources.StringConnectError + Environment.NewLine + ex.Message);
                }
                // Returning here keeps a connect click from falling through to the close branch.
                return;
            }

            try
            {
                // The instance is not cleared here; SerialCallback sets it to null when the
                // stopped event arrives.
                serialInstance.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.StringDisconnectError + Environment.NewLine + ex.Message);
            }
        }

        private void SerialCallback(object sender, ProgressChangedEventArgs e)
        {
            // The progress value carries the event code and UserState carries its payload.
            switch (e.ProgressPercentage)
            {
                case SerialInstance.Events.SERIAL_EVENT_STARTED:
                    parameters.IsConnected = true;
                    // Each connection gets a new listener, which reports through RequestCallback
                    // like the other workers.
                    debugListener = new DebugMessageListenerRequestWorker(RequestCallback);
                    debugListener.Worker.RunWorkerAsync();
                    break;

                case SerialInstance.Events.SERIAL_EVNET_STOPPED:
                    parameters.IsConnected = false;
                    debugListener.Dispose();
                    // Clearing the instance lets the next Connect click open a new port.
                    serialInstance = null;
                    break;

                case SerialInstance.Events.SERIAL_EVENT_DATA_RECEIVED:
                    // The null check covers data that arrives with no request in flight; the
                    // listener gets the same bytes either way.
                    activeRequestWorker?.ProcessReceivedData((byte[])e.UserState);
                    debugListener.ProcessReceivedData((byte[])e.UserState);
                    break;

                case SerialInstance.Events.SERIAL_EVENT_ERROR:
                    // Dropping the instance lets the next Connect click try again; UserState holds
                    // the error text shown.
                    serialInstance = null;
                    MessageBox.Show(Resources.StringConnectError + Environment.NewLine + e.UserState);
                    break;
            }

            // Runs after every serial event so the menu and status line follow the new state.
            UpdateControls();
        }

        //=============================================================================
        // Progress of every request worker
        //=============================================================================
        private void RequestCallback(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL:
                    // Bytes from a worker are sent only when a port exists and is open; otherwise
                    // they are dropped.
                    if (serialInstance != null && serialInstance.IsOpen)
                    {
                        serialInstance.Send((byte[])e.UserState);
                    }
                    break;

                case RequestEvents.REQUEST_EVENT_UTILITY_ADD_TO_CONSOLE:
                    textBoxConsole.AppendText(e.UserState + Environment.NewLine);
                    break;

                case RequestEvents.REQUEST_EVENT_READ_DEVICE_SETTINGS_SUCCESS:
                    // The read result becomes the baseline for a later apply, fills the fields and
                    // sets HasReadSettings, which enables Apply.
                    deviceSettings = (DeviceSettings)e.UserState;
                    ShowSettings(deviceSettings);
                    parameters.HasReadSettings = true;
                    // EndRequest runs after HasReadSettings is set, so its UpdateControls call
                    // sees both changes.
                    EndRequest();
                    break;

                default:
                    // Every other code, whether success or failure, ends the request and shows a
                    // result; only an apply success replaces the stored settings, so the next
                    // apply is given them as current.
                    if (e.ProgressPercentage == RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_SUCCESS)
                    {
                        deviceSettings = (DeviceSettings)e.UserState;
                    }
                    // The request is ended before the result dialog is shown.
                    EndRequest();
                    ResultDialog.Show(e.ProgressPercentage);
                    break;
            }
        }

        private void StartRequest(RequestWorker requestWorker)
        {
            // The Read and Apply items stay disabled while HasActiveRequest is set, so the menu
            // cannot start a second worker.
            activeRequestWorker = requestWorker;
            parameters.HasActiveRequest = true;
            UpdateControls();
        }

        private void EndRequest()
        {
            activeRequestWorker = null;
            parameters.HasActiveRequest = false;
            UpdateControls();
        }

        //=============================================================================
        // Read: the controller's settings go into the parameters and the fields
        //=============================================================================
        private void ToolStripMenuItemRead_Click(object sender, EventArgs e)
        {
            // The worker gets an empty DeviceSettings, and its result arrives as
            // READ_DEVICE_SETTINGS_SUCCESS in RequestCallback.
            StartRequest(new ReadDeviceSettingsRequestWorker(RETRY_ATTEMPTS, RequestCallback, new DeviceSettings()));
        }

        private void ShowSettings(DeviceSettings settings)
        {
            // The parameters are filled first and the fields are then copied from them, so both
            // hold the same text; array indexes 0 to 2 feed sensors 1 to 3.
            parameters.HeaterPowerValue = settings.HeaterPower.Value.ToString();
            parameters.HeaterVolumeValue = settings.HeaterVolume.Value.ToString();
            parameters.HeaterHeightValue = settings.HeaterHeight.Value.ToString();
            parameters.TemperatureHysteresisValue = settings.TemperatureHysteresis.Value.ToString();
            parameters.Sensor1State = settings.SensorEnable[0].Value;
            parameters.Sensor2State = settings.SensorEnable[1].Value;
            parameters.Sensor3State = settings.SensorEnable[2].Value;
            parameters.Sensor1HeightValue = settings.SensorHeight[0].Value.ToString();
            parameters.Sensor2HeightValue = settings.SensorHeight[1].Value.ToString();
            parameters.Sensor3HeightValue = settings.SensorHeight[2].Value.ToString();
            parameters.FreezeProtectionState = settings.FreezeProtectionEnable.Value;
            parameters.FreezeProtectionValue = settings.FreezeProtectionTemperature.Value.ToString();
            parameters.NoWaterProtectionState = settings.NoWaterProtectionEnable.Value;
            parameters.AntibacterialModeState = settings.AntibacterialModeEnable.Value;
            parameters.AntibacterialModeTemperatureValue = settings.AntibacterialModeTemperature.Value.ToString();
            parameters.AntibacterialModePeriodValue = settings.AntibacterialModePeriod.Value.ToString();
            parameters.AntibacterialModeHoldTimeValue = settings.AntibacterialModeHoldTime.Value.ToString();
            parameters.MinimumTemperatureManualModeValue = settings.MinimumTemperatureManualMode.Value.ToString();
            parameters.MaximumTemperatureManualModeValue = settings.MaximumTemperatureManualMode.Value.ToString();

            // Copying to the fields also overwrites any edits the user had not applied.
            textBoxHeaterPower.Text = parameters.HeaterPowerValue;
            textBoxHeaterVolume.Text = parameters.HeaterVolumeValue;
            textBoxHeaterHeight.Text = parameters.HeaterHeightValue;
            textBoxTemperatureHysteresis.Text = parameters.TemperatureHysteresisValue;
            checkBoxSensor1.Checked = parameters.Sensor1State;
            checkBoxSensor2.Checked = parameters.Sensor2State;
            checkBoxSensor3.Checked = parameters.Sensor3State;
            textBoxSensor1Height.Text = parameters.Sensor1HeightValue;
            textBoxSensor2Height.Text = parameters.Sensor2HeightValue;
            textBoxSensor3Height.Text = parameters.Sensor3HeightValue;
            checkBoxFreezeProtection.Checked = parameters.FreezeProtectionState;
            textBoxFreezeProtectionTemperature.Text = parameters.FreezeProtectionValue;
            checkBoxNoWaterProtection.Checked = parameters.NoWaterProtectionState;
            checkBoxAntibacterialMode.Checked = parameters.AntibacterialModeState;
            textBoxAntibacterialModeTemperature.Text = parameters.AntibacterialModeTemperatureValue;
            textBoxAntibacterialModePeriod.Text = parameters.AntibacterialModePeriodValue;
            textBoxAntibacterialModeHoldTime.Text = parameters.AntibacterialModeHoldTimeValue;
            textBoxManualModeMinimumTemperature.Text = parameters.MinimumTemperatureManualModeValue;
            textBoxManualModeMaximumTemperature.Text = parameters.MaximumTemperatureManualModeValue;
        }

        //=============================================================================
        // Apply: every field is parsed; only when all pass are the new settings sent
        //=============================================================================
        private void ToolStripMenuItemApply_Click(object sender, EventArgs e)
        {
            // The field text is stored before validation, so it is kept in parameters even when it
            // fails to parse.
            parameters.HeaterPowerValue = textBoxHeaterPower.Text;
            parameters.HeaterVolumeValue = textBoxHeaterVolume.Text;
            parameters.HeaterHeightValue = textBoxHeaterHeight.Text;
            parameters.TemperatureHysteresisValue = textBoxTemperatureHysteresis.Text;
            parameters.Sensor1State = checkBoxSensor1.Checked;
            parameters.Sensor2State = checkBoxSensor2.Checked;
            parameters.Sensor3State = checkBoxSensor3.Checked;
            parameters.Sensor1HeightValue = textBoxSensor1Height.Text;
            parameters.Sensor2HeightValue = textBoxSensor2Height.Text;
            parameters.Sensor3HeightValue = textBoxSensor3Height.Text;
            parameters.FreezeProtectionState = checkBoxFreezeProtection.Checked;
            parameters.FreezeProtectionValue = textBoxFreezeProtectionTemperature.Text;
            parameters.NoWaterProtectionState = checkBoxNoWaterProtection.Checked;
            parameters.AntibacterialModeState = checkBoxAntibacterialMode.Checked;
            parameters.AntibacterialModeTemperatureValue = textBoxAntibacterialModeTemperature.Text;
            parameters.AntibacterialModePeriodValue = textBoxAntibacterialModePeriod.Text;
            parameters.AntibacterialModeHoldTimeValue = textBoxAntibacterialModeHoldTime.Text;
            parameters.MinimumTemperatureManualModeValue = textBoxManualModeMinimumTemperature.Text;
            parameters.MaximumTemperatureManualModeValue = textBoxManualModeMaximumTemperature.Text;

            // & rather than && so that every failing field is marked
            bool valid =
                Mark(textBoxHeaterPower, HeaterPowerSetting.TryParse(parameters.HeaterPowerValue, out ushort heaterPower)) &
                Mark(textBoxHeaterVolume, HeaterVolumeSetting.TryParse(parameters.HeaterVolumeValue, out ushort heaterVolume)) &
                Mark(textBoxHeaterHeight, HeaterHeightSetting.TryParse(parameters.HeaterHeightValue, out ushort heaterHeight)) &
                Mark(textBoxTemperatureHysteresis, TemperatureHysteresisSetting.TryParse(parameters.TemperatureHysteresisValue, out double temperatureHysteresis)) &
                Mark(textBoxSensor1Height, SensorHeightSetting.TryParse(parameters.Sensor1HeightValue, out ushort sensor1Height)) &
                Mark(textBoxSensor2Height, SensorHeightSetting.TryParse(parameters.Sensor2HeightValue, out ushort sensor2Height)) &
                Mark(textBoxSensor3Height, SensorHeightSetting.TryParse(parameters.Sensor3HeightValue, out ushort sensor3Height)) &
                Mark(textBoxFreezeProtectionTemperature, FreezeProtectionTemperatureSetting.TryParse(parameters.FreezeProtectionValue, out double freezeProtectionTemperature)) &
                Mark(textBoxAntibacterialModeTemperature, AntibacterialModeTemperatureSetting.TryParse(parameters.AntibacterialModeTemperatureValue, out double antibacterialModeTemperature)) &
                Mark(textBoxAntibacterialModePeriod, AntibacterialModePeriodSetting.TryParse(parameters.AntibacterialModePeriodValue, out ushort antibacterialModePeriod)) &
                Mark(textBoxAntibacterialModeHoldTime, AntibacterialModeHoldTimeSetting.TryParse(parameters.AntibacterialModeHoldTimeValue, out ushort antibacterialModeHoldTime)) &
                Mark(textBoxManualModeMinimumTemperature, MinimumTemperatureManualModeSetting.TryParse(parameters.MinimumTemperatureManualModeValue, out double minimumTemperatureManualMode)) &
                Mark(textBoxManualModeMaximumTemperature, MaximumTemperatureManualModeSetting.TryParse(parameters.MaximumTemperatureManualModeValue, out double maximumTemperatureManualMode));

            // On failure no request starts and the failing fields stay coloured until the next
            // Apply re-marks them.
            if (!valid)
            {
                return;
            }

            // Numbers come from the parsed outputs above and the checkbox states are copied as
            // they are, since they need no parsing.
            DeviceSettings newSettings = new DeviceSettings();
            newSettings.HeaterPower.Value = heaterPower;
            newSettings.HeaterVolume.Value = heaterVolume;
            newSettings.HeaterHeight.Value = heaterHeight;
            newSettings.TemperatureHysteresis.Value = temperatureHysteresis;
            newSettings.SensorEnable[0].Value = parameters.Sensor1State;
            newSettings.SensorEnable[1].Value = parameters.Sensor2State;
            newSettings.SensorEnable[2].Value = parameters.Sensor3State;
            newSettings.SensorHeight[0].Value = sensor1Height;
            newSettings.SensorHeight[1].Value = sensor2Height;
            newSettings.SensorHeight[2].Value = sensor3Height;
            newSettings.FreezeProtectionEnable.Value = parameters.FreezeProtectionState;
            newSettings.FreezeProtectionTemperature.Value = freezeProtectionTemperature;
            newSettings.NoWaterProtectionEnable.Value = parameters.NoWaterProtectionState;
            newSettings.AntibacterialModeEnable.Value = parameters.AntibacterialModeState;
            newSettings.AntibacterialModeTemperature.Value = antibacterialModeTemperature;
            newSettings.AntibacterialModePeriod.Value = antibacterialModePeriod;
            newSettings.AntibacterialModeHoldTime.Value = antibacterialModeHoldTime;
            newSettings.MinimumTemperatureManualMode.Value = minimumTemperatureManualMode;
            newSettings.MaximumTemperatureManualMode.Value = maximumTemperatureManualMode;

            // The apply worker receives the timeout, the new settings and the last read or applied
            // settings.
            StartRequest(new ApplyDeviceSettingsRequestWorker(APPLY_TIMEOUT_SECONDS, RequestCallback, newSettings, deviceSettings));
        }

        private bool Mark(TextBox field, bool parsed)
        {
            // A field that parses gets the theme's field colour back, so a corrected field loses
            // its LightCoral marking on the next Apply.
            field.BackColor = parsed ? fieldColor : Color.LightCoral;
            return parsed;
        }

        //=============================================================================
        // Light puts back the system colours, dark recolours every control and menu item
        //=============================================================================
        private void ApplyTheme(ThemeTypes theme)
        {
            // In light mode every colour is Color.Empty, so controls fall back to their defaults.
            bool dark = theme == ThemeTypes.THEME_TYPE_DARK;
            Color backColor = dark ? StandardColors.AlretixBackgroundGrey1 : Color.Empty;
            fieldColor = dark ? StandardColors.AlretixBackgroundGrey2 : Color.Empty;
            Color foreColor = dark ? Color.White : Color.Empty;

            BackColor = backColor;
            ForeColor = foreColor;
            foreach (Control control in this.AllControls())
            {
                // Text boxes take fieldColor rather than the window colour, which keeps them in
                // step with what Mark restores.
                control.BackColor = control is TextBox ? fieldColor : backColor;
                control.ForeColor = foreColor;
            }
            // Menu items are recoloured separately from the form's controls.
            foreach (ToolStripItem item in menuStrip.AllItems())
            {
                item.BackColor = backColor;
                item.ForeColor = foreColor;
            }

            // Dark mode installs a custom renderer; light mode sets the render mode to
            // ManagerRenderMode, which replaces it.
            if (dark)
            {
                menuStrip.Renderer = new MenuRenderer();
            }
            else
            {
                menuStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            }
        }

        private void ToolStripMenuItemLight_Click(object sender, EventArgs e)
        {
            ApplyTheme(ThemeTypes.THEME_TYPE_LIGHT);
        }

        private void ToolStripMenuItemDark_Click(object sender, EventArgs e)
        {
            ApplyTheme(ThemeTypes.THEME_TYPE_DARK);
        }
    }
}
