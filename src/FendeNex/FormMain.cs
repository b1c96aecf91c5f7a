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
        private readonly FormParameters parameters = new FormParameters();

        private SerialInstance serialInstance;
        private string portName;
        private DebugMessageListenerRequestWorker debugListener;

        public FormMain()
        {
            InitializeComponent();

            Text = "FendeNex " + Resources.BuildDate;
            toolStripStatusLabelBuildDate.Text = Resources.BuildDate;

            UpdateControls();
        }

        //=============================================================================
        // The window's state decides what is enabled and what the status line shows
        //=============================================================================
        private void UpdateControls()
        {
            toolStripMenuItemConnect.Text = parameters.IsConnected ? Resources.StringDisconnect : Resources.StringConnect;
            toolStripMenuItemRead.Enabled = parameters.IsConnected && !parameters.HasActiveRequest;
            toolStripMenuItemApply.Enabled = toolStripMenuItemRead.Enabled && parameters.HasReadSettings;
            toolStripStatusLabelConnection.Text = Resources.StringCurrentConnection + " " + (parameters.IsConnected ? portName : "-");
        }

        //=============================================================================
        // Serial port: the list of the machine's ports, connect and disconnect
        //=============================================================================
        private void ToolStripMenuItemPort_DropDownOpening(object sender, EventArgs e)
        {
            toolStripComboBoxPort.Items.Clear();
            toolStripComboBoxPort.Items.AddRange(SerialPort.GetPortNames());
        }

        private void ToolStripMenuItemConnect_Click(object sender, EventArgs e)
        {
            if (serialInstance == null)
            {
                try
                {
                    portName = toolStripComboBoxPort.Text;
                    serialInstance = new SerialInstance(portName, SerialCallback);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Resources.StringConnectError + Environment.NewLine + ex.Message);
                }
                return;
            }

            try
            {
                serialInstance.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.StringDisconnectError + Environment.NewLine + ex.Message);
            }
        }

        private void SerialCallback(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case SerialInstance.Events.SERIAL_EVENT_STARTED:
                    parameters.IsConnected = true;
                    debugListener = new DebugMessageListenerRequestWorker(RequestCallback);
                    debugListener.Worker.RunWorkerAsync();
                    break;

                case SerialInstance.Events.SERIAL_EVNET_STOPPED:
                    parameters.IsConnected = false;
                    debugListener.Dispose();
                    serialInstance = null;
                    break;

                case SerialInstance.Events.SERIAL_EVENT_DATA_RECEIVED:
                    debugListener.ProcessReceivedData((byte[])e.UserState);
                    break;

                case SerialInstance.Events.SERIAL_EVENT_ERROR:
                    serialInstance = null;
                    MessageBox.Show(Resources.StringConnectError + Environment.NewLine + e.UserState);
                    break;
            }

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
                    if (serialInstance != null && serialInstance.IsOpen)
                    {
                        serialInstance.Send((byte[])e.UserState);
                    }
                    break;

                case RequestEvents.REQUEST_EVENT_UTILITY_ADD_TO_CONSOLE:
                    textBoxConsole.AppendText(e.UserState + Environment.NewLine);
                    break;
            }
        }

        //=============================================================================
        // Light puts back the system colours, dark recolours every control and menu item
        //=============================================================================
        private void ApplyTheme(ThemeTypes theme)
        {
            bool dark = theme == ThemeTypes.THEME_TYPE_DARK;
            Color backColor = dark ? StandardColors.AlretixBackgroundGrey1 : Color.Empty;
            Color fieldColor = dark ? StandardColors.AlretixBackgroundGrey2 : Color.Empty;
            Color foreColor = dark ? Color.White : Color.Empty;

            BackColor = backColor;
            ForeColor = foreColor;
            foreach (Control control in this.AllControls())
            {
                control.BackColor = control is TextBox ? fieldColor : backColor;
                control.ForeColor = foreColor;
            }
            foreach (ToolStripItem item in menuStrip.AllItems())
            {
                item.BackColor = backColor;
                item.ForeColor = foreColor;
            }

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
