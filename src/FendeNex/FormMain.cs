using System;
using System.Drawing;
using System.Windows.Forms;
using EvvoVik;
using FendeNex.Properties;

namespace FendeNex
{
    public partial class FormMain : Form
    {
        private readonly FormParameters parameters = new FormParameters();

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
            toolStripStatusLabelConnection.Text = Resources.StringCurrentConnection;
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
